/*
 * Rewrites a text file by applying each pair in D as a literal find-and-replace, writing to a
 * second path or back over the input; with no arguments it prints the pairs instead.
 */
using System;
using System.IO;
using System.Collections.Generic;

public class Program
{
  public static Dictionary<string, string> D = new Dictionary<string, string>() {
    ["L_EFT"] = "<-",
    ["R_IGHT"] = "->",
    ["^%"] = "<%",
    ["%^"] = "%>",
    ["readonly=\"1\""] = "readonly",
    ["readonly=\"\""] = " ",
    ["checked=\"is_valid\""] = "@(if(frm.get().is_valid) \"checked\" else \"\")",
    ["checked=\"is_blocked\""] = "@(if(frm.get().is_blocked) \"checked\" else \"\")",
    ["checked=\"is_active\""] = "@(if(frm.get().is_active) \"checked\" else \"\")",
  };

  public static void Main(string[] args)
  {
    if (args.Length == 0) {
      ShowDictionary();
      Console.ReadLine();
      return;
    }

    string fin = args[0];
    // With only one argument, the output path is the input path, so the file is overwritten in
    // place.
    string fout = (args.Length >= 2) ? args[1] : args[0];

    if (!File.Exists(fin)) {
      Console.WriteLine("No file - " + fin);
      return;
    }

    string text = File.ReadAllText(fin);

    // Each replacement runs on the result of the earlier ones.
    foreach (var d in D) text = text.Replace(d.Key, d.Value);

    File.WriteAllText(fout, text);
  }

  public static void ShowDictionary()
  {
    foreach (var d in D) {
      Console.WriteLine(d.Key + " = " + d.Value);
    }
  }
}
