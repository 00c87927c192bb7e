/*
 * Keeps category and topic tables and turns them into EnumSmtp messages: a list of every category
 * (built with 519) giving each one's id, name and topic count, or a single category (built with
 * 522) followed by the id and title of each of its topics. Integers are written with EncodeInt,
 * and text is written in FlagsIntroducedNavigator.Encoding with a 2 byte after it. Each walk over
 * a dictionary tries to lock it with no wait, so a busy table throws AnchorCryptoFind at once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using Attribute=MySql.Data.MySqlClient.AttributeCapResource;
namespace MySql.Data.Types
{
	public partial class ComponentsArgsEvent
	{
		public Dictionary<uint,Attribute> Categories=new Dictionary<uint,Attribute>();
		/// <summary>
		/// Topics belong to a category only through CategoryId, so counting or listing one
		/// category's topics scans every value.
		/// </summary>
		public Dictionary<uint,AccessItem> Topics=new Dictionary<uint,AccessItem>();
		public List<AccessItem> Display=new List<AccessItem>();
		public List<AccessItem> Grid=new List<AccessItem>();
		public EnumSmtp SerializeCategory(Attribute category)
		{
			var message=new EnumSmtp(522);
			message.AppendBytes(EncodeInt((int)category.Id));
			// The text written here is the shared ArgsEnumerator.Builder, not the category's Name.
			message.AppendRawText(ArgsEnumerator.Builder,FlagsIntroducedNavigator.Encoding);
			message.Body.Add(2);
			// CountTopics takes and releases its own lock on Topics before the loop below locks it
			// again.
			message.AppendBytes(EncodeInt(CountTopics(category.Id)));
			var guard=new InheritanceDownTask(Topics);
			// A zero timeout means contention fails at once instead of blocking.
			if (!Monitor.TryEnter(Topics,TimeSpan.FromSeconds(0d)))
				throw new AnchorCryptoFind();
			try
			{
				foreach (var topic in Topics.Values)
				{
					if (topic.CategoryId!=category.Id) continue;
					message.AppendBytes(EncodeInt(topic.Id));
					message.AppendRawText(topic.Title,FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
				}
			}
			finally
			{
				guard.Dispose();
			}
			return message;
		}
		public int CountTopics(uint categoryId)
		{
			var count=0;
			var guard=new InheritanceDownTask(Topics);
			if (!Monitor.TryEnter(Topics,TimeSpan.FromSeconds(0d)))
				throw new AnchorCryptoFind();
			try
			{
				foreach (var topic in Topics.Values)
				{
					if (topic.CategoryId==categoryId)
						count++;
				}
			}
			finally
			{
				guard.Dispose();
			}
			return count;
		}
		public EnumSmtp SerializeCategories()
		{
			var message=new EnumSmtp(519);
			message.AppendBytes(EncodeInt(Categories.Count));
			var guard=new InheritanceDownTask(Categories);
			if (!Monitor.TryEnter(Categories,TimeSpan.FromSeconds(0d)))
				throw new AnchorCryptoFind();
			try
			{
				foreach (var category in Categories.Values)
				{
					message.AppendBytes(EncodeInt((int)category.Id));
					message.AppendRawText(category.Name,FlagsIntroducedNavigator.Encoding);
					message.Body.Add(2);
					// This locks Topics while Categories is held, so either list being busy fails the
					// whole message.
					message.AppendBytes(EncodeInt(CountTopics(category.Id)));
				}
			}
			finally
			{
				guard.Dispose();
			}
			return message;
		}
		/// <summary>
		/// Variable-length form: the first byte has 2 magnitude bits, and each later byte has 6
		/// more; 300 gives [88,75,65].
		/// </summary>
		private static byte[] EncodeInt(int value)
		{
			var buffer=new byte[6];
			var position=0;
			var length=1;
			var sign=value<0?4:0;
			// Math.Abs throws OverflowException for int.MinValue.
			var remaining=Math.Abs(value);
			buffer[position++]=(byte)(64+(remaining&3));
			var shift=2;
			int next;
			while ((next=remaining>>shift)!=0)
			{
				length++;
				buffer[position++]=(byte)(64+(next&63));
				remaining=next;
				shift=6;
			}
			// The first byte packs 64, the byte count in bits 3 to 5, the sign in bit 2 and the
			// low bits; -5 gives [85,65].
			buffer[0]=(byte)(buffer[0]|length<<3|sign);
			var result=new byte[length];
			Array.Copy(buffer,result,length);
			return result;
		}
	}
}
