/*
 * Treats two pages as equal when they share a runtime type, so separate instances of one page
 * class collide; the hash uses the type's hash.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Services.Navigation
{
  public class XamarinPageEqualityComparer : IEqualityComparer<Page>
  {
    public bool Equals(Page x, Page y)
    {
      return x.GetType() == y.GetType();
    }

    public int GetHashCode(Page obj)
    {
      return obj != null ? obj.GetType().GetHashCode() : 0;
    }
  }
}
