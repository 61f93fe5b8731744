/*
 * Splits flying and quacking into interfaces that only some ducks implement, while swimming stays
 * in the abstract base. Each implementing class carries its own copy of a behaviour, so
 * DzikaKaczka and GumowaKaczka print identical quacks from separate methods. Main must cast a
 * base-typed reference to reach a quack.
 */
using System;

namespace SymulatorKaczki.Podejście2
{
  interface IKwaczące
  {
    void kwacz();
  }
  interface ILatające
  {
    void leć();
  }

  abstract class Kaczka
  {
    abstract public void wyświetl();
    public void pływaj() {
      Console.WriteLine("Pływam!");
    }
  }

  class DzikaKaczka : Kaczka, ILatające, IKwaczące
  {
    public override void wyświetl() {
      Console.WriteLine("Jestem dziką kaczką!");
    }
    public void leć() {
      Console.WriteLine("Ja latam!");
    }

    public void kwacz() {
      Console.WriteLine("Kwa! Kwa!");
    }
  }

  class GumowaKaczka : Kaczka, IKwaczące
  {
    public override void wyświetl() {
      Console.WriteLine("Jestem gumową kaczką!");
    }
    public void kwacz() {
      Console.WriteLine("Kwa! Kwa!");
    }
  }

  class WabikKaczka : Kaczka
  {
    public override void wyświetl() {
      Console.WriteLine("Jestem wabikiem na kaczki!");
    }
  }

  class Program
  {
    static int Main(string[] args) {

      Kaczka k1 = new DzikaKaczka();
      k1.pływaj();

      // The as cast gives null for a duck without the interface, such as WabikKaczka, and the
      // following call would then throw NullReferenceException.
      IKwaczące i = k1 as IKwaczące;
      i.kwacz();

      GumowaKaczka k2 = new GumowaKaczka();
      k2.kwacz();
      k2.wyświetl();

      return 0;
    }
  }

}
