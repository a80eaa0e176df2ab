/*
 * Runs Program.Main with no arguments, one path and two paths, and checks the console text and the
 * files it writes. With no arguments it prints a replacement table and then waits on stdin. With
 * paths it rewrites the tokens in the input file. xUnit builds a new class instance for each test,
 * so each test gets its own temporary directory.
 */
using System;
using System.IO;
using Xunit;

public class ProgramTests
{
  /// <summary>
  /// Matched token by token with Out: for example, readonly="1" becomes readonly and readonly=""
  /// becomes empty.
  /// </summary>
  const string In = "L_EFT R_IGHT ^%^ %^% readonly=\"1\" readonly=\"\" checked=\"is_valid\" checked=\"is_blocked\" checked=\"is_active\"";
  const string Out = "<- -> <%> %<% readonly   @(if(frm.get().is_valid) \"checked\" else \"\") @(if(frm.get().is_blocked) \"checked\" else \"\") @(if(frm.get().is_active) \"checked\" else \"\")";
  readonly string dir = Directory.CreateTempSubdirectory().FullName;

  [Fact]
  public void NoArgumentsPrintsTableAndWaits()
  {
    var o = new StringWriter();
    Console.SetOut(o);
    // A single newline on stdin lets Main's wait end so the test can finish.
    Console.SetIn(new StringReader("\n"));
    Program.Main(new string[0]);
    Assert.Contains("R_IGHT = ->" + Environment.NewLine + "^% = <%", o.ToString());
  }

  [Fact]
  public void ConvertsToOutputFile()
  {
    string fin = Path.Combine(dir, "in"), fout = Path.Combine(dir, "out");
    File.WriteAllText(fin, In);
    Program.Main(new[] { fin, fout });
    Assert.Equal(Out, File.ReadAllText(fout));
    // With two paths, the input file must stay unchanged.
    Assert.Equal(In, File.ReadAllText(fin));
  }

  [Fact]
  public void OneArgumentOverwritesInput()
  {
    string fin = Path.Combine(dir, "in");
    File.WriteAllText(fin, In);
    Program.Main(new[] { fin });
    Assert.Equal(Out, File.ReadAllText(fin));
  }

  [Fact]
  public void MissingInputWritesNothing()
  {
    var o = new StringWriter();
    Console.SetOut(o);
    string fin = Path.Combine(dir, "none"), fout = Path.Combine(dir, "out");
    Program.Main(new[] { fin, fout });
    Assert.Equal("No file - " + fin + Environment.NewLine, o.ToString());
    // The output file must not be created.
    Assert.False(File.Exists(fout));
  }
}
