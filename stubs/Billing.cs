// Stand-in for the store's in-app billing (Google Play billing on the phone). There is no store here: every
// purchase answers unpaid. Only a test's own call to PayForTests makes it pay; it then remembers what it was
// paid for, as the store does, so that a restore can ask.
using System.Collections.Generic;

public static class Billing
{
    static bool paying;
    static readonly List<string> bought = new List<string>();

    // For tests only: a new store account that pays, or not, for what is bought from now on.
    public static void PayForTests(bool pay)
    {
        paying = pay;
        bought.Clear();
    }

    public static bool Purchase(string product)
    {
        if (paying)
            bought.Add(product);
        return paying;
    }

    public static bool IsPurchased(string product) { return bought.Contains(product); }
}
