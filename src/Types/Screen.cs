namespace MySql.Data.Types
{
  using MySql.Data.MySqlClient;
  using MySql.Data.MySqlClient.Properties;
  using System;
  
  public class Screen : IStorageBufferBuffered
  {
    public void Handle(ViewMethod session, NumberEventHost request)
    {
      EnumSmtp e = new EnumSmtp(827U);
      string str = request.ToString();
      // Takes the second space-separated token and skips its first three characters. This throws
      // if there is no second token or the rest is not an integer.
      int num1 = System.Convert.ToInt32(str.Split(' ')[1].Substring(3));
      string key = string.Concat(UtilCodeExpression.ScaleProvider, num1);
      e.AppendRawText(key, FlagsIntroducedNavigator.Encoding);
      e.Body.Add(2);
      // Only values 0 to 14 append a second string. Any other number sends just the key and its
      // terminator.
      switch (num1)
      {
        case 0:
          e.AppendRawText(PropertyMcmEvent.Inactive, FlagsIntroducedNavigator.Encoding);
          break;
        case 1:
          e.AppendRawText(InvokeRow.ImeDblclk, FlagsIntroducedNavigator.Encoding);
          break;
        case 2:
          e.AppendRawText(Element.TipRect, FlagsIntroducedNavigator.Encoding);
          break;
        case 3:
          e.AppendRawText(LocalAlgorithm.SizePrevious, FlagsIntroducedNavigator.Encoding);
          break;
        case 4:
          e.AppendRawText(BackgroundOrientationResource.SharedBarrier, FlagsIntroducedNavigator.Encoding);
          break;
        case 5:
          e.AppendRawText(AttributeEntry.Title, FlagsIntroducedNavigator.Encoding);
          break;
        case 6:
          e.AppendRawText(DropEnumerator.PartIndex, FlagsIntroducedNavigator.Encoding);
          break;
        case 7:
          e.AppendRawText(StripRuleCommand.PrevAll, FlagsIntroducedNavigator.Encoding);
          break;
        case 8:
          e.AppendRawText(ProtocolList.PropertyCell, FlagsIntroducedNavigator.Encoding);
          break;
        case 9:
          e.AppendRawText(AddressGroup.Config, FlagsIntroducedNavigator.Encoding);
          break;
        case 10:
          e.AppendRawText(DataElement.StateParameters, FlagsIntroducedNavigator.Encoding);
          break;
        case 11:
          e.AppendRawText(PrecannedExpression.Description, FlagsIntroducedNavigator.Encoding);
          break;
        case 12:
          e.AppendRawText(ConvTaskMap.Cbem, FlagsIntroducedNavigator.Encoding);
          break;
        case 13:
          e.AppendRawText(PageEvent.ListCross, FlagsIntroducedNavigator.Encoding);
          break;
        case 14:
          e.AppendRawText(GridEntry.AllowDisplay, FlagsIntroducedNavigator.Encoding);
          break;
      }
      session.Send(e);
    }
  }
}
