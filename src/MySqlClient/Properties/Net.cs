namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System;
    using System.Data;

    /// <summary>
    /// Holds two map points' comparison result: the first point's coordinates, a byte value, two
    /// flags, and the straight-line distance to the second point.
    /// </summary>
    public struct Net
    {
        public int Read;

        public int ReadShift;

        public double Tool;

        public byte Option;

        public bool Iteration;

        public bool Color;

        public bool Updisabled;

        public Net(int tile, int row, int cor, int thd, byte intensity, bool isRunning)
        {
            this.Read = tile;
            this.ReadShift = row;
            this.Option = intensity;
            this.Iteration = true;
            this.Color = isRunning;
            this.Tool = 0;
            // Updisabled is true only when both points coincide, which is also exactly when Tool
            // is 0.
            this.Updisabled = tile == cor && row == thd;
            // Euclidean distance. For example, (0,0) to (3,4) gives Sqrt(9 + 16) = 5.
            this.Tool = System.Math.Sqrt(System.Math.Pow(tile - cor, 2) + System.Math.Pow(row - thd, 2));
        }
    }

    public class SupportNtlmHandler
    {
        public bool Data;

        public int Negotiation;

        public string Image;

        public SupportNtlmHandler(string tempPath, int pd, bool oldP)
        {
            this.Image = tempPath;
            this.Negotiation = pd;
            this.Data = oldP;
        }
    }

    public class SymbolEqual
    {
        /// <summary>
        /// Returns the first column of the looked-up row, or 0 when no row exists. The cast throws
        /// unless that column holds a uint.
        /// </summary>
        public static uint Identifier(uint main)
        {
            using (LinkEqual monoLinkEqual = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                DataRow row;
                if ((row = monoLinkEqual.GetRow(TokenCompletedView.ErrorBox + main + MySql.Data.Types.Horizontal.Handles)) != null)
                {
                    return (uint)row[0];
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same lookup pattern as Identifier, with a different query prefix. Returns 0 when nothing
        /// is found.
        /// </summary>
        public static uint Left(uint sink)
        {
            using (LinkEqual monoLinkEqual = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                DataRow row;
                if ((row = monoLinkEqual.GetRow(ResultSpecifiedRow.SetMpltypeflag + sink + MySql.Data.Types.Horizontal.Handles)) != null)
                {
                    return (uint)row[0];
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
