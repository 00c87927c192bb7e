using System;
using System.Collections.Generic;

namespace MySql.Data.Types
{
    public class ElementDictionary : MySql.Data.MySqlClient.Properties.EncodingHiveDraw
    {
        public int SpeechCountdown;

        public int MoveCountdown;

        #region Public Methods
        
        public override void OnPlaced()
        {
            this.Room().GetUnit(this.UnitId).Chat(null, FtpOrientation.Font, true);
            this.Room().GetUnit(this.UnitId).Chat(null, MySql.Data.MySqlClient.Builder.Grid, false);
        }

        public override void Location(bool result) { }

        public override void OnTick()
        {
            // SpeechCountdown and MoveCountdown are separate countdowns in ticks: a random line is said when
            // SpeechCountdown reaches zero, and a move happens when MoveCountdown reaches zero.
            if (this.SpeechCountdown > 0) 
            { 
                this.SpeechCountdown--; 
            }
            else
            {
                if (this.Room().GetUnit(this.UnitId) != null && this.Room().GetUnit(this.UnitId).Bot != null)
                {
                    ModuleSafe bot = this.Room().GetUnit(this.UnitId).Bot;
                    if (bot.Speech.Count > 0)
                    {
                        MySql.Data.MySqlClient.SlimText line = bot.RandomSpeech();
                        this.Room().GetUnit(this.UnitId).Chat(null, line.Text, line.IsShout);
                    }
                }
                SpeechCountdown = MySql.Data.MySqlClient.FlagsIntroducedNavigator.RandomNumber(0, 150);
            }
            if (MoveCountdown > 0)
            {
                MoveCountdown--;
                // Returning here skips only the move; the speech countdown has already been
                // handled above.
                return;
            }
            int x = MySql.Data.MySqlClient.FlagsIntroducedNavigator.RandomNumber(0, this.Room().Model.Width);
            int y = MySql.Data.MySqlClient.FlagsIntroducedNavigator.RandomNumber(0, this.Room().Model.Length);
            this.Room().GetUnit(this.UnitId).WalkTo(x, y);
            MoveCountdown = MySql.Data.MySqlClient.FlagsIntroducedNavigator.RandomNumber(0, 30);
        }

        public override void OnUserEnter(MySql.Data.MySqlClient.Properties.DataSafe unit)  { }

        public override void OnUserLeave(MySql.Data.MySqlClient.Properties.ViewMethod session)
        {
            // Owner and UserName are compared case-insensitively.
            if (this.Room().Owner.ToLower() == session.User.UserName.ToLower())
            {
                this.Room().RemoveUnitAt(this.Room().GetUnit(this.UnitId).Id, false);
            }
        }

        public override void OnSay(MySql.Data.MySqlClient.Properties.DataSafe speaker, string text)
        {
            // Trigger phrases are ignored when the speaker's distance, as given by GetDistance, is
            // above 8.
            if (this.Room().GetDistance(this.Room().GetUnit(this.UnitId).X, this.Room().GetUnit(this.UnitId).Y, speaker.X, speaker.Y) > 8) return;
            ModuleSafe bot = this.Room().GetUnit(this.UnitId) != null ? this.Room().GetUnit(this.UnitId).Bot : null;
            MySql.Data.MySqlClient.CertificateQuota response;
            // FindResponse returns null when the spoken text matches no stored trigger, and then
            // nothing is sent; bot itself is used here even if it is null.
            if ((response = bot.FindResponse(text)) != null)
            {
                MySql.Data.MySqlClient.CertificateQuota matched = response;
                string tag = response.ResponseType.ToLower();
                if (tag == MySql.Data.MySqlClient.ListenerTypeList.Wait)
                {
                    this.Room().GetUnit(this.UnitId).Chat(null, response.Response, false);
                }
                else if (tag == ValueManager.Table)
                {
                    this.Room().GetUnit(this.UnitId).Chat(null, response.Response, true);
                }
                else if (tag == MySql.Data.MySqlClient.ExceptionSecurity.Data)
                {
                    MySql.Data.MySqlClient.Properties.EnumSmtp message = new MySql.Data.MySqlClient.Properties.EnumSmtp(25u);
                    int unitIndex = this.Room().GetUnit(this.UnitId).Id;
                    // Six bytes hold one byte of two bits plus five of six bits, enough for the
                    // full magnitude of any int.
                    byte[] buffer = new byte[6];
                    int position = 0;
                    int length = 1;
                    // Math.Abs throws OverflowException for int.MinValue.
                    int sign = unitIndex < 0 ? 4 : 0;
                    int remaining = Math.Abs(unitIndex);
                    buffer[position++] = (byte)(64 + (remaining & 3));
                    // After the first byte takes two bits, each further byte carries six bits of
                    // the magnitude with 64 added; a zero number still yields one byte.
                    for (remaining >>= 2; remaining != 0; remaining >>= 6)
                    {
                        length++;
                        buffer[position++] = (byte)(64 + (remaining & 63));
                    }
                    // The first byte carries the total byte count in bits 3-5 and the sign in bit
                    // 2, on top of the low two magnitude bits; for 100 that gives 64 | 0 | 2<<3 |
                    // 0 = 80, then 64 + 25 = 89.
                    buffer[0] = (byte)(buffer[0] | length << 3 | sign);
                    byte[] encoded = new byte[length];
                    Array.Copy(buffer, encoded, length);
                    message.AppendBytes(encoded);
                    message.AppendRawText(response.Response, MySql.Data.MySqlClient.FlagsIntroducedNavigator.Encoding);
                    byte terminator = 2;
                    message.Body.Add(terminator);
                    message.AppendBoolean(false);
                    speaker.GetSession().Send(message);
                }
                // ServeId is applied to the speaker for any matched trigger, whichever tag branch
                // ran.
                if (matched.ServeId >= 1) speaker.Carry(response.ServeId);
            }
        }

        public override void OnShout(MySql.Data.MySqlClient.Properties.DataSafe speaker, string text)
        {
        }
        #endregion

        #region Private Methods

        private RightHandle Room()
        {
            return MySql.Data.MySqlClient.FlagsIntroducedNavigator.Game.Rooms.GetRoom(this.RoomId);
        }

        #endregion


    }
}
