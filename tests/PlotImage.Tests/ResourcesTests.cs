/*
 * Loads ProjectBadWolf by name and checks that every static non-public Bitmap property of its
 * Resources class yields a Bitmap when read.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace PlotImage.Tests
{
  public class ResourcesTests
  {
    [Fact]
    public void EveryPicturePropertyReturnsABitmap()
    {
      PropertyInfo[] pictures= Assembly.Load("ProjectBadWolf").GetType("ProjectBadWolf.Properties.Resources")
        .GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
        .Where(property => property.PropertyType == typeof(Bitmap)).ToArray();
      // Pinning the count means an added or lost picture fails here.
      Assert.Equal(184, pictures.Length);
      Assert.All(pictures, picture => Assert.IsType<Bitmap>(picture.GetValue(null)));
    }
  }
}
