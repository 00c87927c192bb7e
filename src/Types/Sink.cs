using System;
using System.Data;

namespace MySql.Data.Types
{
    public class Sink
    {
        public bool Disposed = false;

        public global::System.Data.DataRow Accept;
        public global::System.Data.DataTable Protect;
        public global::System.Data.DataTable Cms;
        public global::System.Data.DataTable Default;
        public global::System.Data.DataTable Mem;
        public global::System.Data.DataTable Service;
        public global::System.Data.DataTable Olemisc;
        public global::System.Data.DataTable Key;
        public global::System.Data.DataTable Monitoring;
        public global::System.Data.DataTable Fired;
        public global::System.Data.DataTable Source;
        public global::System.Data.DataTable Nullable;
        public global::System.Data.DataTable Microsoft;

        public Sink(string Server, bool Caption)
        {
            MySql.Data.MySqlClient.Properties.LinkEqual gfx = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database);

            try
            {
                gfx.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.IndexedBehaviorMember.OverflowData, Server));
                Accept = gfx.GetRow(ForwardedCellAssembly.Emf);
               
                if ((Accept != null))
                {
                    Disposed = true;
                    uint num = (uint)Accept[MySql.Data.MySqlClient.Properties.TerminatorSafe.Upgrade];
                    if ((Caption))
                    {
                        Protect = gfx.GetTable((MySql.Data.MySqlClient.Properties.DataAssemblyState.Sink + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Cms = gfx.GetTable((DescriptionTrust.PipeUser + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Service = gfx.GetTable((MySql.Data.MySqlClient.Properties.GenerationParameterType.Struct + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Olemisc = gfx.GetTable((MySql.Data.MySqlClient.DriveAssembly.Addresses + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Key = gfx.GetTable((MySql.Data.MySqlClient.Properties.StylesDrag.Iswhite + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Monitoring = gfx.GetTable((MySql.Data.MySqlClient.Properties.ErrorsMethod.TimeoutKey + num));
                        Fired = gfx.GetTable((StateUser.TypeofGuid + num));
                        Source = gfx.GetTable((ServerWrapper.CannotOut + num));

                        Nullable = gfx.GetTable((MySql.Data.MySqlClient.Properties.ResolveValidating.StateUsername + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Microsoft = gfx.GetTable((MySql.Data.MySqlClient.Properties.StoreView.Toggle + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        gfx.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.SafeObjEvent.KeyPut, (string)Accept[MySql.Data.MySqlClient.IndexedBehaviorMember.OverflowData]));
                        Default = gfx.GetTable((MySql.Data.MySqlClient.Properties.EnumeratorCmsResource.KeyCxhscroll + MySql.Data.MySqlClient.Properties.CancellationType.Trimming));
                    }
               
                } else  Disposed = false;
           
            }
           finally
            {
                if (gfx != null) gfx.Dispose();
            }
        }

        public Sink(string list, string input, bool value)
        {

            MySql.Data.MySqlClient.Properties.LinkEqual gfx = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database);

            try
            {
               gfx.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.StringParallel.Number, list));

                string numa = MySql.Data.MySqlClient.ArgsEnumerator.Builder;
               if ((MySql.Data.MySqlClient.Properties.CancellationType.Invalid))
               {
                   numa = MySql.Data.MySqlClient.Properties.Lang.StartSupported + EscapeSql(input) + BeginMenu.Pinned;
               }

               Accept = gfx.GetRow(MySql.Data.MySqlClient.Properties.FilterMetadata.Volume + numa + MySql.Data.MySqlClient.Properties.InfoDecrypt.Owned);

                
                if ((Accept != null))
                {
                    Disposed = true;

                    uint num = (uint)Accept[MySql.Data.MySqlClient.Properties.TerminatorSafe.Upgrade];
                    if ((value))
                    {
                        Protect = gfx.GetTable((MySql.Data.MySqlClient.Properties.DataAssemblyState.Sink + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Cms = gfx.GetTable((DescriptionTrust.PipeUser + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Service = gfx.GetTable((MySql.Data.MySqlClient.Properties.GenerationParameterType.Struct + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Olemisc = gfx.GetTable((MySql.Data.MySqlClient.DriveAssembly.Addresses + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Key = gfx.GetTable((MySql.Data.MySqlClient.Properties.StylesDrag.Iswhite + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Monitoring = gfx.GetTable((MySql.Data.MySqlClient.Properties.ErrorsMethod.TimeoutKey + num));
                        Fired = gfx.GetTable((StateUser.TypeofGuid + num));
                        Source = gfx.GetTable((ServerWrapper.CannotOut + num));

                        Nullable = gfx.GetTable((MySql.Data.MySqlClient.Properties.ResolveValidating.StateUsername + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        Microsoft = gfx.GetTable((MySql.Data.MySqlClient.Properties.StoreView.Toggle + (num + MySql.Data.MySqlClient.Properties.StreamClass.End)));
                        gfx.Command.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(MySql.Data.MySqlClient.Properties.SafeObjEvent.KeyPut, (string)Accept[MySql.Data.MySqlClient.IndexedBehaviorMember.OverflowData]));
                        Default = gfx.GetTable((MySql.Data.MySqlClient.Properties.EnumeratorCmsResource.KeyCxhscroll + MySql.Data.MySqlClient.Properties.CancellationType.Trimming));
                        Mem = gfx.GetTable((MySql.Data.MySqlClient.Properties.NodeGrid.Atom + (num + MySql.Data.MySqlClient.Properties.SyncConverter.Shift)));

                    }
                   
                } else Disposed = false;
            
            }
            finally
            {
                if (gfx != null) gfx.Dispose();
            }
        }

        /// <summary>
        /// Records the login of the user that the ticket found: online, the address and the time.
        /// The ticket login calls it once no ban refuses the user.
        /// </summary>
        public void Login(string input)
        {
            using (MySql.Data.MySqlClient.Properties.LinkEqual gfx = new MySql.Data.MySqlClient.Properties.LinkEqual(MySql.Data.MySqlClient.FlagsIntroducedNavigator.Database))
            {
                uint num = (uint)Accept[MySql.Data.MySqlClient.Properties.TerminatorSafe.Upgrade];
                gfx.Execute((MySql.Data.MySqlClient.ClosingCache.MethodKey + (EscapeSql(input) + (MySql.Data.MySqlClient.Properties.PolicyVersioning.Token + (num + (MySql.Data.MySqlClient.Properties.BaseReadType.Transacted + (MySql.Data.MySqlClient.FlagsIntroducedNavigator.UnixTime() + (MySql.Data.MySqlClient.AsyncList.TokenMsg + (num + Horizontal.Handles)))))))));
            }
        }

        private static string EscapeSql(string text)
        {
            if (text == null)
            {
                return text;
            }

            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"");
        }
    }


}
