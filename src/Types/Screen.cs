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
      e.Invoke(key, FlagsIntroducedNavigator.Nccalcsize);
      e.Block.Add(2);
      // Only values 0 to 14 append a second string. Any other number sends just the key and its
      // terminator.
      switch (num1)
      {
        case 0:
          e.Invoke(PropertyMcmEvent.Inactive, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 1:
          e.Invoke(InvokeRow.ImeDblclk, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 2:
          e.Invoke(Element.TipRect, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 3:
          e.Invoke(LocalAlgorithm.SizePrevious, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 4:
          e.Invoke(BackgroundOrientationResource.SharedBarrier, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 5:
          e.Invoke(AttributeEntry.Title, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 6:
          e.Invoke(DropEnumerator.PartIndex, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 7:
          e.Invoke(StripRuleCommand.PrevAll, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 8:
          e.Invoke(ProtocolList.PropertyCell, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 9:
          e.Invoke(AddressGroup.Config, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 10:
          e.Invoke(DataElement.StateParameters, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 11:
          e.Invoke(PrecannedExpression.Description, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 12:
          e.Invoke(ConvTaskMap.Cbem, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 13:
          e.Invoke(PageEvent.ListCross, FlagsIntroducedNavigator.Nccalcsize);
          break;
        case 14:
          e.Invoke(GridEntry.AllowDisplay, FlagsIntroducedNavigator.Nccalcsize);
          break;
      }
      service.Remove(e);
    }
  }
}
