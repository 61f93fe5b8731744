/*
 * Composes each duck from two swappable behaviour objects: the abstract base holds one flying and
 * one quacking strategy and forwards wykonajLeć and wykonajKwacz to them. Each subclass
 * constructor chooses its pair, and Main later replaces a strategy on a live object to change its
 * output. Swimming and display still come from the class hierarchy.
 */
using System;

namespace SymulatorKaczki
{
  abstract class Kaczka
  {
    /// <summary>
    /// Both fields start null; each subclass shown sets them in its constructor, and the public
    /// setters let callers replace them at any time.
    /// </summary>
    private LatanieInterfejs _latanieInterfejs;
    private KwakanieInterfejs _kwakanieInterfejs;

    public LatanieInterfejs latanieInterfejs
    {
      get { return _latanieInterfejs; }
      set { _latanieInterfejs = value; }
    }

    public KwakanieInterfejs kwakanieInterfejs
    {
      get { return _kwakanieInterfejs; }
      set { _kwakanieInterfejs = value; }
    }

    /// <summary>
    /// Forwards to whichever strategy is currently set, so the output follows the latest
    /// assignment; a null strategy makes this throw NullReferenceException.
    /// </summary>
    public void wykonajLeć() {
      latanieInterfejs.leć();
    }

    public void wykonajKwacz() {
      kwakanieInterfejs.kwacz();
    }

    abstract public void wyświetl();

    public void pływaj() {
      Console.WriteLine("Wszystkie kaczki pływają, nawet te sztuczne!");
    }
  }

  class DzikaKaczka : Kaczka
  {

    public DzikaKaczka() {
      latanieInterfejs = new LatamBoMamSkrzydła();
      kwakanieInterfejs = new Kwacz();
    }

    public override void wyświetl() {
      Console.WriteLine("Jestem prawdziwą Dziką Kaczką");
    }
  }

  interface LatanieInterfejs
  {
    void leć();
  }

  /// <summary>
  /// Pairs the non-flying strategy used by GumowaKaczka with the quack used by DzikaKaczka, showing
  /// the two behaviours combine independently.
  /// </summary>
  class ModelKaczki : Kaczka
  {

    public ModelKaczki() {
      latanieInterfejs = new NieLatam();
      kwakanieInterfejs = new Kwacz();
    }

    public override void wyświetl() {
      Console.WriteLine("Jestem Modelem Kaczki");
    }
  }

  class GumowaKaczka : Kaczka
  {

    public GumowaKaczka() {
      latanieInterfejs = new NieLatam();
      kwakanieInterfejs = new Piszcz();
    }

    public override void wyświetl() {
      Console.WriteLine("Jestem Gumową Kaczuszką");
    }

  }

  interface KwakanieInterfejs
  {
    void kwacz();
  }

  class Kwacz : KwakanieInterfejs
  {
    public void kwacz() {
      Console.WriteLine("Kwa! Kwa!");
    }
  }

  class NieKwacz : KwakanieInterfejs
  {
    public void kwacz() {
      Console.WriteLine("<<< CISZA >>>");
    }
  }

  class Piszcz : KwakanieInterfejs
  {
    public void kwacz() {
      Console.WriteLine("Piszczę!");
    }
  }

  class LatamBoMamSkrzydła : LatanieInterfejs
  {
    public void leć() {
      Console.WriteLine("O rany! Latam!");
    }
  }

  class NieLatam : LatanieInterfejs
  {
    public void leć() {
      Console.WriteLine("Nie umiem latać!");
    }
  }

  class LotZNapędemRakietowym : LatanieInterfejs
  {
    public void leć() {
      Console.WriteLine("Lot z napędem rakietowym!");
    }
  }

  class Program
  {
    static int Main(string[] args) {

      Kaczka k1 = new DzikaKaczka();
      k1.wyświetl();
      k1.wykonajKwacz();
      k1.wykonajLeć();
      k1.pływaj();

      Kaczka k2 = new ModelKaczki();
      k2.wyświetl();
      k2.wykonajKwacz();
      k2.wykonajLeć();
      k2.pływaj();

      Kaczka k3 = new GumowaKaczka();
      k3.wyświetl();
      k3.wykonajKwacz();
      k3.wykonajLeć();
      k3.pływaj();

      // Behaviours are swapped at run time, with no new subclass.
      k2.latanieInterfejs = new LotZNapędemRakietowym();
      // Prints the rocket-flight text where the same object printed the NieLatam message set in
      // its constructor.
      k2.wykonajLeć();
      k3.kwakanieInterfejs = new NieKwacz();
      // Prints the silence marker where this object printed Piszczę! before.
      k3.wykonajKwacz();

      return 0;
    }
  }

}
