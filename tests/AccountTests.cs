using System.Linq;
using UnityEngine;
using Xunit;

public class AccountTests : World
{
	[Fact]
	public void CreatedAccountIsLoadedBackWithItsSymbol()
	{
		AccountManager.CreateNewAccount("ZED", 3);
		AccountManager.accounts.Clear();

		AccountManager.LoadAccounts();

		Account zed = AccountManager.accounts.Single();
		Assert.Equal("ZED", zed.name);
		Assert.Equal(3, zed.symbol);
	}
}
