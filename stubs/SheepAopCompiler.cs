// Stand-in for the weaving compiler: it rewrites nothing.
using System;
using System.IO;

public class SheepAopCompiler
{
  public static int Main(string[] args)
  {
    if (args.Length != 2 || !File.Exists(args[0]))
    {
      return 1;
    }
    Console.WriteLine("Weaving {0} with {1}", args[0], args[1]);
    return 0;
  }
}
