// Stand-in for the app store's billing service (a billing service is not rebuilt): every purchase
// answers unpaid. Only a test's own call to AnswerPaidInTest may make it answer paid.
public static class BillingStore
{
	static bool answerPaid;

	/// <summary>For tests only: whether the next purchases answer paid.</summary>
	public static void AnswerPaidInTest(bool paid)
	{
		answerPaid = paid;
	}

	/// <summary>Asks the store for productId; true only when it was paid.</summary>
	public static bool Purchase(string productId)
	{
		return answerPaid;
	}
}
