// Stand-in for Nustache.Core, which no registry here serves: only the members that
// SitecoreCodeGen calls, with the rendering handed to Handlebars.Net.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HandlebarsDotNet;

namespace Nustache.Core
{
  public delegate void Helper(RenderContext context, IList<object> arguments, IDictionary<string, object> options, Action<object> fn, Action<object> inverse);

  public delegate Template TemplateLocator(string name);

  public class RenderContext
  {
    private readonly EncodedTextWriter writer;

    internal RenderContext(EncodedTextWriter writer) => this.writer = writer;

    public void Write(string text) => writer.WriteSafeString(text);
  }

  public static class Helpers
  {
    private static readonly ConcurrentDictionary<string, Helper> registered = new ConcurrentDictionary<string, Helper>();

    public static bool Contains(string name) => registered.ContainsKey(name);

    public static void Register(string name, Helper helper) => registered[name] = helper;

    internal static IEnumerable<KeyValuePair<string, Helper>> All => registered;
  }

  public class Template
  {
    private string text;

    public void Load(TextReader reader) => text = reader.ReadToEnd();

    /// <summary>
    /// The locator argument is ignored in this stub, so partials are never resolved through it,
    /// unlike Nustache, which calls the locator to find partial templates.
    /// </summary>
    public void Render(object data, TextWriter writer, TemplateLocator locator)
    {
      var handlebars = Handlebars.Create();
      foreach (var helper in Helpers.All)
      {
        var nustacheHelper = helper.Value;
        handlebars.RegisterHelper(helper.Key, (output, context, arguments) =>
          nustacheHelper(new RenderContext(output), arguments.ToArray(), new Dictionary<string, object>(), null, null));
      }

      writer.Write(handlebars.Compile(text)(data));
    }
  }
}
