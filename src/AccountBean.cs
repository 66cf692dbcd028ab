/*
 * Builds an account record from one delimited string.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class AccountBean {
	
	public const string SPLITETAG = "@SPLITE@";

	public int mUserID;
	public string mUserName;
	public string mNickName;
	public string mAvatar;

	public AccountBean(){}

	public void Inter(string message)
	{
        if (message == string.Empty)
        {
            Debug.LogError("Message Is Error !");
        }
		string[] itemData = Regex.Split(message,SPLITETAG,RegexOptions.IgnoreCase);
		// Fewer than four parts, which is what an empty message gives, leave the fields unchanged,
		// and extra parts are ignored. For example, "7@SPLITE@a@SPLITE@b@SPLITE@c" sets id 7;
		// int.Parse throws if the first part is not a number.
		if(itemData.Length >= 4)
		{
			mUserID = int.Parse(itemData[0]);
			mUserName = itemData[1];
			mNickName = itemData[2];
			mAvatar = itemData[3];
		}
	}
}
