namespace MySql.Data.Types
{
  using MySql.Data.MySqlClient;
  using MySql.Data.MySqlClient.Properties;
  using System;
  
  public class Screen : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      EnumSmtp message = new EnumSmtp(827U);
      string text = request.ToString();
      // Takes the second space-separated token and skips its first three characters. This throws
      // if there is no second token or the rest is not an integer.
      int index = System.Convert.ToInt32(text.Split(' ')[1].Substring(3));
      string key = string.Concat(UtilCodeExpression.ScaleProvider, index);
      message.AppendRawText(key, FlagsIntroducedNavigator.Encoding);
      message.Body.Add(2);
      // Only values 0 to 14 append a second string. Any other number sends just the key and its
      // terminator.
      switch (index)
      {
        case 0:
          message.AppendRawText(PropertyMcmEvent.Inactive, FlagsIntroducedNavigator.Encoding);
          break;
        case 1:
          message.AppendRawText(InvokeRow.ImeDblclk, FlagsIntroducedNavigator.Encoding);
          break;
        case 2:
          message.AppendRawText(Element.TipRect, FlagsIntroducedNavigator.Encoding);
          break;
        case 3:
          message.AppendRawText(LocalAlgorithm.SizePrevious, FlagsIntroducedNavigator.Encoding);
          break;
        case 4:
          message.AppendRawText(BackgroundOrientationResource.SharedBarrier, FlagsIntroducedNavigator.Encoding);
          break;
        case 5:
          message.AppendRawText(AttributeEntry.Title, FlagsIntroducedNavigator.Encoding);
          break;
        case 6:
          message.AppendRawText(DropEnumerator.PartIndex, FlagsIntroducedNavigator.Encoding);
          break;
        case 7:
          message.AppendRawText(StripRuleCommand.PrevAll, FlagsIntroducedNavigator.Encoding);
          break;
        case 8:
          message.AppendRawText(ProtocolList.PropertyCell, FlagsIntroducedNavigator.Encoding);
          break;
        case 9:
          message.AppendRawText(AddressGroup.Config, FlagsIntroducedNavigator.Encoding);
          break;
        case 10:
          message.AppendRawText(DataElement.StateParameters, FlagsIntroducedNavigator.Encoding);
          break;
        case 11:
          message.AppendRawText(PrecannedExpression.Description, FlagsIntroducedNavigator.Encoding);
          break;
        case 12:
          message.AppendRawText(ConvTaskMap.Cbem, FlagsIntroducedNavigator.Encoding);
          break;
        case 13:
          message.AppendRawText(PageEvent.ListCross, FlagsIntroducedNavigator.Encoding);
          break;
        case 14:
          message.AppendRawText(GridEntry.AllowDisplay, FlagsIntroducedNavigator.Encoding);
          break;
      }
      session.Send(message);
    }
  }
}
