/*
 * Holds small value types for grid points and colour settings, plus two database lookups that map
 * an item id to another unsigned id. Net records a point's coordinates, height and straight-line
 * distance to a goal point, all computed once in its constructor. Each SymbolEqual method opens
 * its own LinkEqual connection, runs one query built from the item id and returns the first
 * column, or 0 when no row comes back.
 */
namespace MySql.Data.MySqlClient.Properties
{
    using MySql.Data.MySqlClient;
    using MySql.Data.Types;
    using System;
    using System.Data;

    public struct Net
    {
        public int X;

        public int Y;

        public double Distance;

        public byte Height;

        /// <summary>
        /// Set to true only by the constructor, so a default Net value has it false and can be told
        /// apart from a constructed one.
        /// </summary>
        public bool IsSet;

        /// <summary>
        /// Takes the constructor's isRunning argument unchanged.
        /// </summary>
        public bool Color;

        public bool IsGoal;

        public Net(int x, int y, int goalX, int goalY, byte height, bool isRunning)
        {
            this.X = x;
            this.Y = y;
            this.Height = height;
            this.IsSet = true;
            this.Color = isRunning;
            this.Distance = 0;
            // IsGoal is true only when both points coincide, which is also exactly when Distance
            // is 0.
            this.IsGoal = x == goalX && y == goalY;
            // Euclidean distance to the goal: for (3, 4) with the goal at (0, 0), Pow gives 9 + 16
            // and Sqrt returns 5.
            this.Distance = System.Math.Sqrt(System.Math.Pow(x - goalX, 2) + System.Math.Pow(y - goalY, 2));
        }
    }

    public class SupportNtlmHandler
    {
        public bool BackgroundOnly;

        public int Intensity;

        public string Color;

        public SupportNtlmHandler(string color, int intensity, bool backgroundOnly)
        {
            this.Color = color;
            this.Intensity = intensity;
            this.BackgroundOnly = backgroundOnly;
        }
    }

    public class SymbolEqual
    {
        /// <summary>
        /// Returns 0 when no row matches, so a stored 0 and a missing row give the same result.
        /// </summary>
        public static uint GetLinkedItemId(uint itemId)
        {
            using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                DataRow row;
                // The query text is a prefix, the decimal item id and a shared suffix joined as
                // strings; the first column is cast straight to uint.
                if ((row = db.GetRow(TokenCompletedView.ErrorBox + itemId + MySql.Data.Types.Horizontal.Handles)) != null)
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
        /// Same lookup pattern as GetLinkedItemId, with a different query prefix. Returns 0 when nothing
        /// is found.
        /// </summary>
        public static uint GetItemRoomId(uint itemId)
        {
            using (LinkEqual db = new LinkEqual(FlagsIntroducedNavigator.Database))
            {
                DataRow row;
                if ((row = db.GetRow(ResultSpecifiedRow.SetMpltypeflag + itemId + MySql.Data.Types.Horizontal.Handles)) != null)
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
