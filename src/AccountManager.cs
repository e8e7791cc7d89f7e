/*
 * Keeps every account in one static list and stores it in PlayerPrefs as a single delimited
 * string. CreateNewAccount and RemoveAccount change the list and then save at once. LoadAccounts
 * replaces the list from the stored string, and AlphabetizeAccounts reorders it in memory without
 * saving. SaveAccounts and LoadAccounts must agree on field order, since fields are read back by
 * position.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AccountManager : MonoBehaviour {
	
	public static List<Account> accounts = new List<Account>();
	
	public static Account CreateNewAccount(string name, int symbol = 0) {
		Account account = new Account(name);
		account.symbol = symbol;

		accounts.Add(account);
		SaveAccounts();
		return account;
	}
	
	public static void RemoveAccount(Account account) {
		accounts.Remove(account);
		SaveAccounts();
	}
	
	public static void SaveAccounts() {
		string accountsString = string.Empty;
		
		// With the constructor's ten challenge scores, each record has 22 fields: 0 name, 1
		// symbol, 2 to 8 wins through holdTime, 9 to 18 challenge scores, and 19 to 21 the three
		// medal counts.
		for (int i = 0; i < accounts.Count; i++) {
			if (i != 0)
				accountsString += ";";
			
			string singleAccountString = string.Empty;
			
			singleAccountString += accounts[i].name;
			singleAccountString += ",";
			singleAccountString += accounts[i].symbol.ToString();
			singleAccountString += ",";
			
			singleAccountString += accounts[i].wins.ToString();
			singleAccountString += ",";
			singleAccountString += accounts[i].losses.ToString();
			singleAccountString += ",";
			singleAccountString += accounts[i].goals.ToString();
			singleAccountString += ",";
			singleAccountString += accounts[i].selfGoals.ToString();
			singleAccountString += ",";
			singleAccountString += accounts[i].checks.ToString();
			singleAccountString += ",";
			singleAccountString += accounts[i].deaths.ToString();
			singleAccountString += ",";
			// Invariant culture keeps a '.' decimal point, so 12.5 is written as 12.5 and never as
			// 12,5, which would split into two fields on load.
			singleAccountString += accounts[i].holdTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
			for(int t = 0; t < accounts[i].challengeScores.Length; t++) {
				singleAccountString += ",";
				singleAccountString += accounts[i].challengeScores[t].ToString();
			}
			
			singleAccountString += ",";
			singleAccountString += accounts[i].shotblockerMedals.ToString();
			singleAccountString += ",";
			singleAccountString += accounts[i].roughhouserMedals.ToString();
			singleAccountString += ",";
			singleAccountString += accounts[i].untouchableMedals.ToString();
			
			accountsString += singleAccountString;
		}
		// Saved as playerprefs with commas between account values and semicolons between accounts
		PlayerPrefs.SetString("AccountsWin8", accountsString);
	}
	
	public static void LoadAccounts() {
		// A missing key yields an empty string. It splits into one empty entry that the loop
		// skips, which leaves an empty list.
		string LoadedString = PlayerPrefs.GetString("AccountsWin8", string.Empty);
		
		accounts = new List<Account>();
		
		string[] accountsSplit = LoadedString.Split(';');
		
		for(int i = 0; i < accountsSplit.Length; i++) {
			if(accountsSplit[i] != string.Empty) {
				Account account = new Account();
				string[] singleAccount = accountsSplit[i].Split(',');
				
				account.name = singleAccount[0];
				account.symbol = int.Parse(singleAccount[1]);
				account.wins = int.Parse(singleAccount[2]);
				account.losses = int.Parse(singleAccount[3]);
				account.goals = int.Parse(singleAccount[4]);
				account.selfGoals = int.Parse(singleAccount[5]);
				account.checks = int.Parse(singleAccount[6]);
				account.deaths = int.Parse(singleAccount[7]);
				account.holdTime = float.Parse(singleAccount[8], System.Globalization.CultureInfo.InvariantCulture);
				
				// A record with fewer than 10 fields keeps the default scores (-1 then nine -2s);
				// otherwise fields 9 to 18 are parsed into the ten slots.
				if(singleAccount.Length < 10) {
					for(int t = 0; t < 10; t++) {
						account.challengeScores[t] = -2;
					}
					account.challengeScores[0] = -1;
				}
				else {
					for(int t = 0; t < 10; t++) {
						account.challengeScores[t] = int.Parse(singleAccount[9 + t]);
					}
				}
				
				// A record with fewer than 20 fields gets zero for all three medal counts.
				if(singleAccount.Length < 20) {
					account.shotblockerMedals = 0;
					account.roughhouserMedals = 0;
					account.untouchableMedals = 0;
				}
				else {
					account.shotblockerMedals = int.Parse(singleAccount[19]);
					account.roughhouserMedals = int.Parse(singleAccount[20]);
					account.untouchableMedals = int.Parse(singleAccount[21]);
				}
				
				accounts.Add(account);
			}
		}
	}
	
	
	public static void AlphabetizeAccounts() {
		// Insertion sort by name. Each account shifts left past earlier ones whose name compares
		// greater, so equal names keep their order. Example: C, A, B becomes A, C, B after j=1 and
		// A, B, C after j=2.
		for(int j = 1; j < accounts.Count; j++) {
			Account key = accounts[j];
			int i = j - 1;
			while (i >= 0 && accounts[i].name.CompareTo(key.name) > 0) {
				accounts[i + 1] = accounts[i];
				i--;
			}
			accounts[i + 1] = key;
		}
	}
}
