// Stand-in for the app store's billing service, which is not served here. It charges nothing and answers
// not paid; only a test's own call sets Paid to make it answer paid.
using System;

public static class Billing
{
	public static bool Paid;

	public static bool Buy(string storeId)
	{
		Console.WriteLine("billing: " + storeId + (Paid ? " paid" : " not paid"));
		return Paid;
	}
}
