/*
 * Carries a message text with its type, an optional title and a command; the one-argument
 * constructor uses MessageType.Default.
 */
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Models
{
	public class Message
	{
		public Message(string message) :
			this(MessageType.Default, message)
		{
		}

		public Message(MessageType type, string message)
		{
			MessageType = type;
			Text = message;
		}
		public MessageType MessageType { get; set; }
		public string Text { get; set; }
		public string Title { get; set; }
		public Command Action { get; set; }
	}
}
