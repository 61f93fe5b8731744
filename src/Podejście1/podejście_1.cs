/*
 * Models ducks through inheritance alone: the abstract base fixes quacking and swimming for every
 * subclass, each subclass supplies only its display text, and Main drives both ducks through
 * base-typed references.
 */
using System;

namespace SymulatorKaczki.Podejście1
{

  abstract class Kaczka
  {
    /// <summary>
    /// The other two methods are not virtual, so every subclass prints the same quack and swim
    /// text.
    /// </summary>
    abstract public void wyświetl();

    public void kwacz() {
      Console.WriteLine("Kwa! Kwa!");
    }
    public void pływaj() {
      Console.WriteLine("Jestem kaczką więc pływam!");
    }
  }

  class DzikaKaczka : Kaczka
  {
    public override void wyświetl() {
      Console.WriteLine("Jestem dziką kaczką.");
    }
  };

  class PłaskonosKaczka : Kaczka
  {
    public override void wyświetl() {
      Console.WriteLine("Jestem kaczką płaskonosą.");
    }

  }

  class Program
  {
    static int Main(string[] args) {

      Kaczka k1 = new DzikaKaczka();
      k1.wyświetl();
      k1.kwacz();
      k1.pływaj();

      Kaczka k2 = new PłaskonosKaczka();
      k2.wyświetl();
      k2.kwacz();
      k2.pływaj();

      return 0;
    }
  }

}
