using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  /// <summary>
  /// Keeps the entry table, the per-rank listing messages and a shared id counter. Callers must
  /// fill Max and Initializing before use; no member here checks them for null.
  /// </summary>
  public partial class Version
  {
    public readonly object Resources = new object();
    public DescriptionAccessResource Code = new DescriptionAccessResource();
    public ThumbArgsItem Navigateforward = new ThumbArgsItem();
    public uint Get;
    /// <summary>
    /// Returns the first Date item across all entries whose Channel equals evt, or null if none
    /// matches. Dictionary order decides which one is "first" when there are duplicates.
    /// </summary>
    public RuntimeClockCipher Copy(uint evt)
    {
      foreach (ReferenceInformation ri in Max.Values)
      {
        foreach (RuntimeClockCipher dt in ri.Items)
          if (dt.Channel == evt) return dt;
      }
      return null;
    }
    /// <summary>
    /// Accepts only 1 to 16 characters, all of them letters or digits. The result must also come
    /// back unchanged from ActiveNamesItem.Filter.
    /// </summary>
    public bool Revert(string image)
		{
			// A null image throws here, before the null check below ever runs.
			if (image.Length > 16 || image.Length < 1) return false;

			string vTemp;
			if (string.IsNullOrEmpty(vTemp = image)) return false;

			for (int i = 0; i < vTemp.Length; i++)
			{
				if (!(Char.IsLetter(vTemp[i]) || Char.IsNumber(vTemp[i]))) return false;
			}
			return image == ActiveNamesItem.Filter(image);
		}
    public Dictionary<int, ReferenceInformation> Max;
    public EnumSmtp[] Versioned;
    public List<CollectionName> Initializing;
    /// <summary>
    /// Returns null rather than throwing when group is missing.
    /// </summary>
    public ReferenceInformation Property(int group)
    {
      if (Max.ContainsKey(group))
        return Max[group];

      return null;
    }
    /// <summary>
    /// Builds message 126 as seen at rank source. Top-level entries (Color == -1) come first, each
    /// followed straight away by its children, the ones whose Color equals the parent's Duplicate.
    /// The client depends on this parent-then-children order.
    /// </summary>
    public EnumSmtp Permission(int source)
    {
      EnumSmtp t1 = new EnumSmtp(126u);
      t1.AppendBoolean(true);
      t1.AppendNumber(0);
      t1.AppendNumber(0);
      t1.AppendNumber(-1);
      t1.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
      t1.Body.Add(2);
      // The count goes out ahead of the entries and uses the same rank filter as the loop below,
      // which skips entries above source among the top-level entries and their children alike (as
      // GetChanging counts the children), so each count matches what Get writes.
      t1.AppendNumber(GetChanging(source, -1));
      t1.AppendBoolean(true);
      foreach (ReferenceInformation t2 in Max.Values)
      {
        if (t2.ParentId != -1 || t2.Headers > source) continue;

        t2.Serialize(source, t1);

        // This scans every entry once per top-level entry, so the cost is quadratic in Max.Count.
        foreach (ReferenceInformation t3 in Max.Values)
        {
          if (t3.ParentId == t2.Id && t3.Headers <= source) t3.Serialize(source, t1);
        }
      }
      return t1;
    }
    /// <summary>
    /// Serializes one entry as message 127. The field layout depends on the kind string in
    /// Extended. A null or unknown kind uses the default layout.
    /// </summary>
    public EnumSmtp Argument(ReferenceInformation bounds)
    {
      EnumSmtp t = new EnumSmtp(127u);
      t.AppendNumber(bounds.Id);
      string text = bounds.Layout;
      int num = -1;
      if (text != null)
      {
        Dictionary<string, int> dictionary = ReqresizeEvidence.Icons;
        // The kind lookup table is built lazily the first time it is needed and kept in a static
        // for reuse. Two threads arriving at once may each build one, and the last write wins.
        if (dictionary == null)
        {
          dictionary = (ReqresizeEvidence.Icons = new Dictionary<string, int>(9)
					{
						{
							EntryAddress.MajorSource,
							0
						},
						{
							HelperMetadata.EventFailed,
							1
						},
						{
							EntryGrid.SizeRemote,
							2
						},
						{
							CaptureAttribute.TrackComplexregion,
							3
						},
						{
							ParseMembership.Prop,
							4
						},
						{
							ScrollRuntimePath.PartPressed,
							5
						},
						{
							EntrySection.MappingLog,
							6
						},
						{
							StyleCallbackAttribute.Access,
							7
						},
						{
							ValidatorSet.SoapMethod,
							8
						}
					});
        }
        // A kind missing from the table resets num to -1, so it falls through to the default
        // layout.
        if (!dictionary.TryGetValue(text, out num)) num = -1;
      }
      switch (num)
      {
        case 0:
					t.AppendRawText(PanelProperty.GridObj, FlagsIntroducedNavigator.Encoding);
					t.Body.Add(2);
          t.AppendNumber(3);
          t.AppendRawText(bounds.Headline, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.Teaser, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendNumber(11);
          t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.LinkDescription, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.Text2, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.TextDetails, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.LinkPageName, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(SoapNative.Capture, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(SoapNative.Capture, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(SorterEventManager.CodeError, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(Map.Cycle, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          break;
        case 1:
					t.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
					t.Body.Add(2);
          t.AppendNumber(2);
          t.AppendRawText(bounds.Headline, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.Teaser, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendNumber(3);
          t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.Text2, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.TextDetails, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          break;
        case 2:
					t.AppendRawText(EntryGrid.SizeRemote, FlagsIntroducedNavigator.Encoding);
					t.Body.Add(2);
          t.AppendNumber(1);
          t.AppendRawText(SearchCacheValidate.FlagsWindow, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendNumber(1);
          t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          break;
        case 3:
					t.AppendRawText(ButtonView.DoneBits, FlagsIntroducedNavigator.Encoding);
					t.Body.Add(2);
          t.AppendNumber(1);
          t.AppendRawText(bounds.Headline, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendNumber(1);
          t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          break;
        case 4:
					t.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
					t.Body.Add(2);
          t.AppendNumber(2);
          t.AppendRawText(bounds.Headline, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.Teaser, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendNumber(1);
          t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
          // Only this field is followed by 10; every other field in these layouts is followed by
          // 2.
          t.Body.Add(10);
          t.AppendRawText(bounds.Text2, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.TextDetails, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          break;
        case 5:
          {
						t.AppendRawText(ScrollRuntimePath.PartPressed, FlagsIntroducedNavigator.Encoding);
						t.Body.Add(2);
            t.AppendNumber(1);
            t.AppendRawText(bounds.Headline, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendNumber(2);
            t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendRawText(bounds.TextDetails, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            break;
          }
        case 6:
          {
						t.AppendRawText(EntrySection.MappingLog, FlagsIntroducedNavigator.Encoding);
						t.Body.Add(2);
            t.AppendNumber(2);
            t.AppendRawText(bounds.Headline, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendRawText(bounds.Teaser, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendNumber(4);
            t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendRawText(InfoCodeException.Root, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendRawText(MethodsCspCode.DescrResources, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            break;
          }
        case 7:
          {
						t.AppendRawText(StyleCallbackAttribute.Access, FlagsIntroducedNavigator.Encoding);
						t.Body.Add(2);
            t.AppendNumber(1);
            t.AppendRawText(ToolWindows.Anonymous, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendNumber(1);
            break;
          }
        case 8:
          {
						t.AppendRawText(ValidatorSet.SoapMethod, FlagsIntroducedNavigator.Encoding);
						t.Body.Add(2);
            t.AppendNumber(1);
            t.AppendRawText(ToolWindows.Anonymous, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendNumber(1);
            t.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
            t.Body.Add(2);
            t.AppendNumber(1);
            break;
          }
        default:
					t.AppendRawText(text, FlagsIntroducedNavigator.Encoding);
					t.Body.Add(2);
          t.AppendNumber(3);
          t.AppendRawText(bounds.Headline, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.Teaser, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.Special, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendNumber(3);
          t.AppendRawText(bounds.Text1, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.TextDetails, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          t.AppendRawText(bounds.TextTeaser, FlagsIntroducedNavigator.Encoding);
          t.Body.Add(2);
          break;
      }
      // Every layout ends with the entry's Date items, count first. Each item writes itself.
      t.AppendNumber(bounds.Items.Count);
      foreach (RuntimeClockCipher current in bounds.Items)
      {
        current.Changed(t);
      }
      return t;
    }
    /// <summary>
    /// Counts entries with Color equal to flag whose Headers is at or below hti. With flag -1 this
    /// counts the top-level entries visible at that rank.
    /// </summary>
    public int GetChanging(int hti, int flag)
    {
      int ret = 0;
      foreach (ReferenceInformation ri in Max.Values)
      {
        if (ri.Headers > hti) continue;
        if (ri.ParentId == flag) ret++;
      }
      return ret;
    }
    /// <summary>
    /// Always returns a new list, which may be empty. Changing it does not touch Initializing.
    /// </summary>
    public List<CollectionName> Update(uint count)
    {
      List<CollectionName> ret = new List<CollectionName>();

      foreach (CollectionName cn in Initializing)
        if (cn.Level == count) ret.Add(cn);

      return ret;
    }
    /// <summary>
    /// Prebuilds one listing message per rank, then caches one serialized message on every entry.
    /// Run it again after Max changes, or the cached messages go stale.
    /// </summary>
    public void GetExpressions()
    {
      string vBuf = Attributes.NameOff;
      if (!BarElement.Quiet)
        Console.WriteLine(vBuf);

      // The array has eight slots, but the loop fills only 1 to 7. Slot 0 stays null, so callers
      // must never index it with 0.
      Versioned = new EnumSmtp[8];
      for (int index = 1; index < 8; index++)
      {
        Versioned[index] = Permission(index);
      }

      // Each entry's own message is stored in Index once, so later requests reuse it and skip
      // rebuilding.
      foreach (ReferenceInformation ri in Max.Values)
      {
        ri.Message = FlagsIntroducedNavigator.Game.Catalogue.Argument(ri);
      }
    }
    /// <summary>
    /// Hands out the current value of Get, then bumps it. The lock on Resources keeps two threads
    /// from getting the same id. Once Get reaches uint.MaxValue the next call wraps it to 0.
    /// </summary>
    public uint Parameter()
    {
      lock (Resources)
      {
        return Get++;
      }
    }
    /// <summary>
    /// Maps a row to a record, or returns null for a null row. The casts throw if a column holds
    /// DBNull or a different type.
    /// </summary>
    public DocinfoStackArray Expression(DataRow result)
    {
      if (result != null)
        return new DocinfoStackArray(
            (uint)result[TerminatorSafe.Upgrade],
            (uint)result[TimerRangeCollection.Microsoft],
            (uint)result[ResourceEventItem.Ofn],
            (string)result[SafeObjEvent.KeyPut],
            (uint)result[TicksAuto.Lock],
            (string)result[ArgsExpression.Volatile],
            (string)result[EventFlagsEnumerable.Own],
            (int)result[EnumerableAttributeStyle.SizeDescription],
            (int)result[SecurityCommonParameters.MapControl],
            (int)result[EncoderState.Spin],
            (int)result[WindowposCache.Owner],
						(double)result[SecurityAggregation.Uncheckeddisabled],
						(int)result[AccessibleElement.Content],
						(int)result[RuntimeBuilderSta.NamesInvalid],
						(double)result[PreferredOriginal.Calendar]);
      else
        return null;
    }
  }
}
