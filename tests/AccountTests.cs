using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class AccountTests : World
{
	[Fact]
	public void CreatedAccountIsLoadedBackWithItsSymbol()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			// A comma-decimal system must not split the hold time into two fields.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			AccountManager.CreateNewAccount("ZED", 3).holdTime = 65.4f;
			AccountManager.SaveAccounts();
			AccountManager.accounts.Clear();

			AccountManager.LoadAccounts();

			Account zed = AccountManager.accounts.Single();
			Assert.Equal("ZED", zed.name);
			Assert.Equal(3, zed.symbol);
			Assert.Equal(65.4f, zed.holdTime);
			Assert.Equal(-1, zed.challengeScores[0]);
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}
}
