/*
 * Carries the message type, title, body and selected type of a message as observable properties
 * that raise change notifications through SetProperty. The validators in this namespace check
 * SelectedMessageType, Title and Message by name.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Foundation.Models
{
  public class MessageTransferObject : ObservableObject
  {
    protected string messageType;
    protected string message;
    protected string title;
    protected string selectedMessageType;


    public string MessageType { get => messageType; set => SetProperty(ref messageType, value); }
    public string Message { get => message; set => SetProperty(ref message, value); }
    public string Title { get => title; set => SetProperty(ref title, value); }
    public string SelectedMessageType { get => selectedMessageType; set => SetProperty(ref selectedMessageType, value); }
  }
}
