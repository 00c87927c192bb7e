using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;

namespace MySql.Data.Types
{
  /// <summary>
  /// Keeps the entry table, the per-rank listing messages and a shared id counter. Callers must
  /// fill Pages and RecyclerRewards before use; no member here checks them for null.
  /// </summary>
  public partial class Version
  {
    public readonly object NextIdLock = new object();
    public DescriptionAccessResource Marketplace = new DescriptionAccessResource();
    public ThumbArgsItem Navigateforward = new ThumbArgsItem();
    public uint NextId;
    /// <summary>
    /// Returns the first item across all pages whose Id equals itemId, or null if none
    /// matches. Dictionary order decides which one is "first" when there are duplicates.
    /// </summary>
    public RuntimeClockCipher GetItem(uint itemId)
    {
      foreach (ReferenceInformation page in Pages.Values)
      {
        foreach (RuntimeClockCipher item in page.Items)
          if (item.Id == itemId) return item;
      }
      return null;
    }
    /// <summary>
    /// Accepts only 1 to 16 characters, all of them letters or digits. The result must also come
    /// back unchanged from ActiveNamesItem.Filter.
    /// </summary>
    public bool Revert(string name)
		{
			// A null name throws here, before the null check below ever runs.
			if (name.Length > 16 || name.Length < 1) return false;

			if (string.IsNullOrEmpty(name)) return false;

			for (int i = 0; i < name.Length; i++)
			{
				if (!(Char.IsLetter(name[i]) || Char.IsNumber(name[i]))) return false;
			}
			return name == ActiveNamesItem.Filter(name);
		}
    public Dictionary<int, ReferenceInformation> Pages;
    public EnumSmtp[] IndexMessages;
    public List<CollectionName> RecyclerRewards;
    /// <summary>
    /// Returns null rather than throwing when pageId is missing.
    /// </summary>
    public ReferenceInformation Property(int pageId)
    {
      if (Pages.ContainsKey(pageId))
        return Pages[pageId];

      return null;
    }
    /// <summary>
    /// Builds message 126 as seen at that rank. Top-level entries (ParentId == -1) come first, each
    /// followed straight away by its children, the ones whose ParentId equals the parent's Id.
    /// The client depends on this parent-then-children order.
    /// </summary>
    public EnumSmtp SerializeIndex(int rank)
    {
      EnumSmtp message = new EnumSmtp(126u);
      message.AppendBoolean(true);
      message.AppendNumber(0);
      message.AppendNumber(0);
      message.AppendNumber(-1);
      message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
      message.Body.Add(2);
      // The count goes out ahead of the entries and uses the same rank filter as the loop below,
      // which skips entries above rank among the top-level entries and their children alike (as
      // CountPages counts the children), so each count matches what Serialize writes.
      message.AppendNumber(CountPages(rank, -1));
      message.AppendBoolean(true);
      foreach (ReferenceInformation page in Pages.Values)
      {
        if (page.ParentId != -1 || page.Headers > rank) continue;

        page.Serialize(rank, message);

        // This scans every entry once per top-level entry, so the cost is quadratic in Pages.Count.
        foreach (ReferenceInformation child in Pages.Values)
        {
          if (child.ParentId == page.Id && child.Headers <= rank) child.Serialize(rank, message);
        }
      }
      return message;
    }
    /// <summary>
    /// Serializes one entry as message 127. The field layout depends on the kind string in
    /// Layout. A null or unknown kind uses the default layout.
    /// </summary>
    public EnumSmtp SerializePage(ReferenceInformation page)
    {
      EnumSmtp message = new EnumSmtp(127u);
      message.AppendNumber(page.Id);
      string layout = page.Layout;
      int layoutIndex = -1;
      if (layout != null)
      {
        Dictionary<string, int> layouts = ReqresizeEvidence.Icons;
        // The kind lookup table is built lazily the first time it is needed and kept in a static
        // for reuse. Two threads arriving at once may each build one, and the last write wins.
        if (layouts == null)
        {
          layouts = (ReqresizeEvidence.Icons = new Dictionary<string, int>(9)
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
        // A kind missing from the table resets layoutIndex to -1, so it falls through to the default
        // layout.
        if (!layouts.TryGetValue(layout, out layoutIndex)) layoutIndex = -1;
      }
      switch (layoutIndex)
      {
        case 0:
					message.AppendRawText(PanelProperty.GridObj, FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
          message.AppendNumber(3);
          message.AppendRawText(page.Headline, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.Teaser, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendNumber(11);
          message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.LinkDescription, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.Text2, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.TextDetails, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.LinkPageName, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(SoapNative.Capture, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(SoapNative.Capture, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(SorterEventManager.CodeError, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(Map.Cycle, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          break;
        case 1:
					message.AppendRawText(layout, FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
          message.AppendNumber(2);
          message.AppendRawText(page.Headline, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.Teaser, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendNumber(3);
          message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.Text2, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.TextDetails, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          break;
        case 2:
					message.AppendRawText(EntryGrid.SizeRemote, FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
          message.AppendNumber(1);
          message.AppendRawText(SearchCacheValidate.FlagsWindow, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendNumber(1);
          message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          break;
        case 3:
					message.AppendRawText(ButtonView.DoneBits, FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
          message.AppendNumber(1);
          message.AppendRawText(page.Headline, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendNumber(1);
          message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          break;
        case 4:
					message.AppendRawText(layout, FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
          message.AppendNumber(2);
          message.AppendRawText(page.Headline, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.Teaser, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendNumber(1);
          message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
          // Only this field is followed by 10; every other field in these layouts is followed by
          // 2.
          message.Body.Add(10);
          message.AppendRawText(page.Text2, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.TextDetails, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          break;
        case 5:
          {
						message.AppendRawText(ScrollRuntimePath.PartPressed, FlagsIntroducedNavigator.Encoding);
						message.Body.Add(2);
            message.AppendNumber(1);
            message.AppendRawText(page.Headline, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendNumber(2);
            message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendRawText(page.TextDetails, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            break;
          }
        case 6:
          {
						message.AppendRawText(EntrySection.MappingLog, FlagsIntroducedNavigator.Encoding);
						message.Body.Add(2);
            message.AppendNumber(2);
            message.AppendRawText(page.Headline, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendRawText(page.Teaser, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendNumber(4);
            message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendRawText(InfoCodeException.Root, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendRawText(MethodsCspCode.DescrResources, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            break;
          }
        case 7:
          {
						message.AppendRawText(StyleCallbackAttribute.Access, FlagsIntroducedNavigator.Encoding);
						message.Body.Add(2);
            message.AppendNumber(1);
            message.AppendRawText(ToolWindows.Anonymous, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendNumber(1);
            break;
          }
        case 8:
          {
						message.AppendRawText(ValidatorSet.SoapMethod, FlagsIntroducedNavigator.Encoding);
						message.Body.Add(2);
            message.AppendNumber(1);
            message.AppendRawText(ToolWindows.Anonymous, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendNumber(1);
            message.AppendRawText(ArgsEnumerator.Builder, FlagsIntroducedNavigator.Encoding);
            message.Body.Add(2);
            message.AppendNumber(1);
            break;
          }
        default:
					message.AppendRawText(layout, FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
          message.AppendNumber(3);
          message.AppendRawText(page.Headline, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.Teaser, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.Special, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendNumber(3);
          message.AppendRawText(page.Text1, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.TextDetails, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          message.AppendRawText(page.TextTeaser, FlagsIntroducedNavigator.Encoding);
          message.Body.Add(2);
          break;
      }
      // Every layout ends with the entry's Items, count first. Each item writes itself.
      message.AppendNumber(page.Items.Count);
      foreach (RuntimeClockCipher item in page.Items)
      {
        item.Serialize(message);
      }
      return message;
    }
    /// <summary>
    /// Counts entries with ParentId equal to parentId whose Headers is at or below rank. With parentId -1 this
    /// counts the top-level entries visible at that rank.
    /// </summary>
    public int CountPages(int rank, int parentId)
    {
      int count = 0;
      foreach (ReferenceInformation page in Pages.Values)
      {
        if (page.Headers > rank) continue;
        if (page.ParentId == parentId) count++;
      }
      return count;
    }
    /// <summary>
    /// Always returns a new list, which may be empty. Changing it does not touch RecyclerRewards.
    /// </summary>
    public List<CollectionName> GetRecyclerRewards(uint level)
    {
      List<CollectionName> rewards = new List<CollectionName>();

      foreach (CollectionName reward in RecyclerRewards)
        if (reward.Level == level) rewards.Add(reward);

      return rewards;
    }
    /// <summary>
    /// Prebuilds one listing message per rank, then caches one serialized message on every entry.
    /// Run it again after Pages changes, or the cached messages go stale.
    /// </summary>
    public void CacheMessages()
    {
      if (!BarElement.Quiet)
        Console.WriteLine(Attributes.NameOff);

      // The array has eight slots, but the loop fills only 1 to 7. Slot 0 stays null, so callers
      // must never index it with 0.
      IndexMessages = new EnumSmtp[8];
      for (int index = 1; index < 8; index++)
      {
        IndexMessages[index] = SerializeIndex(index);
      }

      // Each entry's own message is stored in Message once, so later requests reuse it and skip
      // rebuilding.
      foreach (ReferenceInformation page in Pages.Values)
      {
        page.Message = FlagsIntroducedNavigator.Game.Catalogue.SerializePage(page);
      }
    }
    /// <summary>
    /// Hands out the current value of NextId, then bumps it. The lock on NextIdLock keeps two threads
    /// from getting the same id. Once NextId reaches uint.MaxValue the next call wraps it to 0.
    /// </summary>
    public uint GetNextId()
    {
      lock (NextIdLock)
      {
        return NextId++;
      }
    }
    /// <summary>
    /// Maps a row to a record, or returns null for a null row. The casts throw if a column holds
    /// DBNull or a different type.
    /// </summary>
    public DocinfoStackArray Expression(DataRow row)
    {
      if (row != null)
        return new DocinfoStackArray(
            (uint)row[TerminatorSafe.Upgrade],
            (uint)row[TimerRangeCollection.Microsoft],
            (uint)row[ResourceEventItem.Ofn],
            (string)row[SafeObjEvent.KeyPut],
            (uint)row[TicksAuto.Lock],
            (string)row[ArgsExpression.Volatile],
            (string)row[EventFlagsEnumerable.Own],
            (int)row[EnumerableAttributeStyle.SizeDescription],
            (int)row[SecurityCommonParameters.MapControl],
            (int)row[EncoderState.Spin],
            (int)row[WindowposCache.Owner],
						(double)row[SecurityAggregation.Uncheckeddisabled],
						(int)row[AccessibleElement.Content],
						(int)row[RuntimeBuilderSta.NamesInvalid],
						(double)row[PreferredOriginal.Calendar]);
      else
        return null;
    }
  }
}
