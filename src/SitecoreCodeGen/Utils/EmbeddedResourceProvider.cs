/*
 * Reads an embedded resource of the executing assembly as text by its exact manifest name, and
 * throws if no resource has that name.
 */
using System.IO;
using System.Reflection;

namespace SitecoreCodeGen.Utils
{
  public static class EmbeddedResourceProvider
  {
    public static string ByName(string resourceName)
    {
      var assembly = Assembly.GetExecutingAssembly();

      using (var resourceStream = assembly.GetManifestResourceStream(resourceName))
      {
        if (resourceStream == null)
          throw new System.Exception($"The recourse '{resourceName}' is not found.");

        // StreamReader picks the encoding from a byte order mark if one is present, otherwise
        // UTF-8.
        using (var reader = new StreamReader(resourceStream))
        {
          return reader.ReadToEnd();
        }
      }
    }
  }
}
