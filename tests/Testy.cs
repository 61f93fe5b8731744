/*
 * Runs each approach's program and compares the lines it prints, and checks which behaviour
 * objects each duck type has. Wypisz points Console.Out at a buffer while an action runs, then
 * returns the non-empty lines. Uruchom loads an assembly by name and runs its entry point inside
 * Wypisz.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
using P2 = SymulatorKaczki.Podejście2;

// The tests swap Console.Out, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SymulatorKaczki.Testy
{
  public class Testy
  {
    static string[] Wypisz(Action akcja) {
      var wyjście = new StringWriter();
      var stare = Console.Out;
      Console.SetOut(wyjście);
      // The finally restores the console even when the action throws, such as a failing assertion.
      try { akcja(); } finally { Console.SetOut(stare); }
      // Dropping empty entries means a trailing newline adds no blank element: "a\nb\n" gives two
      // lines.
      return wyjście.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    static string[] Uruchom(string zestaw) {
      // The entry point gets one empty argument array, and its return value must be 0.
      return Wypisz(() => Assert.Equal(0, Assembly.Load(zestaw).EntryPoint.Invoke(null, new object[] { new string[0] })));
    }

    [Fact]
    public void Podejście1_MainWypisujeObieKaczki() {
      Assert.Equal(new[] {
        "Jestem dziką kaczką.", "Kwa! Kwa!", "Jestem kaczką więc pływam!",
        "Jestem kaczką płaskonosą.", "Kwa! Kwa!", "Jestem kaczką więc pływam!" }, Uruchom("Podejście1"));
    }

    [Fact]
    public void Podejście2_MainWypisujeSwojeLinie() {
      Assert.Equal(new[] { "Pływam!", "Kwa! Kwa!", "Kwa! Kwa!", "Jestem gumową kaczką!" }, Uruchom("Podejście2"));
    }

    [Fact]
    public void Podejście2_TylkoKaczkaZInterfejsemGoMa() {
      P2.Kaczka wabik = new P2.WabikKaczka();
      // WabikKaczka does not implement IKwaczące, so "as" yields null.
      Assert.Null(wabik as P2.IKwaczące);
      P2.Kaczka dzika = new P2.DzikaKaczka();
      Assert.Equal(new[] { "Ja latam!" }, Wypisz(() => (dzika as P2.ILatające).leć()));
    }

    [Fact]
    public void Podejście3_MainWypisujeKaczkiIZamiany() {
      Assert.Equal(new[] {
        "Jestem prawdziwą Dziką Kaczką", "Kwa! Kwa!", "O rany! Latam!", "Wszystkie kaczki pływają, nawet te sztuczne!",
        "Jestem Modelem Kaczki", "Kwa! Kwa!", "Nie umiem latać!", "Wszystkie kaczki pływają, nawet te sztuczne!",
        "Jestem Gumową Kaczuszką", "Piszczę!", "Nie umiem latać!", "Wszystkie kaczki pływają, nawet te sztuczne!",
        "Lot z napędem rakietowym!", "<<< CISZA >>>" }, Uruchom("SymulatorKaczki"));
    }

    [Fact]
    public void Podejście3_ZachowanieZmieniaSięWCzasieDziałania() {
      Kaczka k = new DzikaKaczka();
      k.latanieInterfejs = new NieLatam();
      k.kwakanieInterfejs = new Piszcz();
      Assert.Equal(new[] { "Nie umiem latać!", "Piszczę!" }, Wypisz(() => { k.wykonajLeć(); k.wykonajKwacz(); }));
      // Once the behaviour fields are null, the test expects each call to throw
      // NullReferenceException.
      k.latanieInterfejs = null;
      k.kwakanieInterfejs = null;
      Assert.Throws<NullReferenceException>(() => k.wykonajLeć());
      Assert.Throws<NullReferenceException>(() => k.wykonajKwacz());
    }
  }
}
