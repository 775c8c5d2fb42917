// Stand-in for the TalkingData game analytics SDK: TDGAAccount (the current account: id, type, name), AccountType, ChannelType and the TDGAAccountNameSpace namespace.
using UnityEngine;

public class TDGAAccount
{
    // The account of the last SetAccount call.
    public static TDGAAccount Account { get; private set; }

    string m_Id, m_Name;
    AccountType m_Type;

    public static TDGAAccount SetAccount(string accountId)
    {
        Account = new TDGAAccount { m_Id = accountId };
        Debug.Log("TalkingData: account " + accountId);
        return Account;
    }

    public void SetAccountType(AccountType type)
    {
        m_Type = type;
        Debug.Log("TalkingData: account " + m_Id + " type " + type);
    }

    public void SetAccountName(string accountName)
    {
        m_Name = accountName;
        Debug.Log("TalkingData: account " + m_Id + " name " + accountName);
    }
}

public enum AccountType
{
    ANONYMOUS
}

public enum ChannelType
{
    TapTap
}

namespace TDGAAccountNameSpace
{
    // Only `using` lines name this namespace; a placeholder makes it exist for other assemblies.
    internal static class NamespacePlaceholder { }
}
