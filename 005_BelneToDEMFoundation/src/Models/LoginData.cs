/*
 * Holds a user name and password as observable properties and packs them into one string joined by
 * a fixed separator, which the string constructor splits back apart. ToString emits the packed
 * form only when both parts are non-blank, and otherwise falls back to the base class text.
 */
using BelneTo.DEM.Core;
using System;

namespace BelneTo.DEM.Foundation.Models
{
  public class LoginData : ObservableObject
  {
    protected readonly string SEPARATOR = "_$0SeP1%_";
    protected string userName = string.Empty;
    protected string password = string.Empty;

    public LoginData()
    {
    }

    public LoginData(string data)
    {
      // Keeping empty parts means anything other than exactly two parts, such as a missing
      // separator or one that appears twice, leaves both fields empty.
      var result = data.Split(new[] { SEPARATOR }, StringSplitOptions.None);
      if (result != null && result.Length == 2)
      {
        userName = result[0];
        password = result[1];
      }
    }

    public static LoginData GetDemo(string userName, string password)
    {
      return new LoginData
      {
        userName = userName,
        password = password
      };
    }


    public string UserName
    {
      get
      {
        return userName;
      }
      set
      {
        SetProperty(ref userName, value);
      }
    }

    public string Password
    {
      get
      {
        return password;
      }
      set
      {
        SetProperty(ref password, value);
      }
    }

    public override string ToString()
    {

      return IsValid() ? userName + SEPARATOR + password : base.ToString();
    }

    public bool IsValid()
    {
      if (String.IsNullOrWhiteSpace(userName)) { return false; }
      if (String.IsNullOrWhiteSpace(password)) { return false; }
      return true;
    }

  }
}
