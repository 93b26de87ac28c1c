/*
 * Registers Nustache helpers, skipping names that already exist, and wraps a function of one
 * argument that returns a string as a helper.
 */
using Nustache.Core;
using System;
using System.Linq;

namespace SitecoreCodeGen.ModelBuilder
{
  public static class HelperExtensions
  {
    public static void RegisterIfNot(string name, Helper helper)
    {
      if (!Helpers.Contains(name))
      {
        Helpers.Register(name, helper);
      }
    }

    public static Helper ToHelper<TArg>(this Func<TArg, string> lambda)
      where TArg : class => (context, arguments, options, fn, inverse) =>
      {
        // A missing first argument, or one that is not a TArg, makes the helper write nothing.
        if (!(arguments?.FirstOrDefault() is TArg arg))
          return;
        context.Write(lambda(arg));
      };
  }
}
