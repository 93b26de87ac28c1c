/*
 * Finds the example serialization folder by climbing from the test binaries' directory until a
 * parent contains example/serialization. This makes the tests independent of how deep the build
 * output sits.
 */
using System;
using System.IO;

namespace SitecoreCodeGen.Tests
{
  public static class ExamplePaths
  {
    public static string Serialization
    {
      get
      {
        var directory = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(directory.FullName, "example", "serialization")))
          directory = directory.Parent;
        return Path.Combine(directory.FullName, "example", "serialization");
      }
    }
  }
}
