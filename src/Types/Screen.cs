namespace MySql.Data.Types
{
  using MySql.Data.MySqlClient;
  using MySql.Data.MySqlClient.Properties;
  using System;
  
  public class Screen : IStorageBufferBuffered
  {
    public void Get(ViewMethod service, NumberEventHost band)
    {
      EnumSmtp e = new EnumSmtp(827U);
      string str = band.ToString();
      // Takes the second space-separated token and skips its first three characters. This throws
      // if there is no second token or the rest is not an integer.
      int num1 = System.Convert.ToInt32(str.Split(' ')[1].Substring(3));
      string key = string.Concat(UtilCodeExpression.ScaleProvider, num1);
      e.Invoke(key, FlagsIntroducedNavigator.Encoding);
      e.Block.Add(2);
      // Only values 0 to 14 append a second string. Any other number sends just the key and its
      // terminator.
      switch (num1)
      {
        case 0:
          e.Invoke(PropertyMcmEvent.Inactive, FlagsIntroducedNavigator.Encoding);
          break;
        case 1:
          e.Invoke(InvokeRow.ImeDblclk, FlagsIntroducedNavigator.Encoding);
          break;
        case 2:
          e.Invoke(Element.TipRect, FlagsIntroducedNavigator.Encoding);
          break;
        case 3:
          e.Invoke(LocalAlgorithm.SizePrevious, FlagsIntroducedNavigator.Encoding);
          break;
        case 4:
          e.Invoke(BackgroundOrientationResource.SharedBarrier, FlagsIntroducedNavigator.Encoding);
          break;
        case 5:
          e.Invoke(AttributeEntry.Title, FlagsIntroducedNavigator.Encoding);
          break;
        case 6:
          e.Invoke(DropEnumerator.PartIndex, FlagsIntroducedNavigator.Encoding);
          break;
        case 7:
          e.Invoke(StripRuleCommand.PrevAll, FlagsIntroducedNavigator.Encoding);
          break;
        case 8:
          e.Invoke(ProtocolList.PropertyCell, FlagsIntroducedNavigator.Encoding);
          break;
        case 9:
          e.Invoke(AddressGroup.Config, FlagsIntroducedNavigator.Encoding);
          break;
        case 10:
          e.Invoke(DataElement.StateParameters, FlagsIntroducedNavigator.Encoding);
          break;
        case 11:
          e.Invoke(PrecannedExpression.Description, FlagsIntroducedNavigator.Encoding);
          break;
        case 12:
          e.Invoke(ConvTaskMap.Cbem, FlagsIntroducedNavigator.Encoding);
          break;
        case 13:
          e.Invoke(PageEvent.ListCross, FlagsIntroducedNavigator.Encoding);
          break;
        case 14:
          e.Invoke(GridEntry.AllowDisplay, FlagsIntroducedNavigator.Encoding);
          break;
      }
      service.Remove(e);
    }
  }
}
