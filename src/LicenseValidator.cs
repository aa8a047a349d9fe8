/*
 * Static gateway whose methods all forward to the object from SharedTableLoader.GetSharedTable,
 * passing the stream from SharedTableLoader.OpenResourceStream, a fixed string key and their own
 * arguments, then casting the returned object to bool or a byte array. The static constructor
 * makes one dil call before any member is first used, so that call precedes every cha call.
 * Results and exceptions come straight from the shared table; the cast throws if the returned type
 * differs.
 */
using System.Security;
using System.Windows.Forms;

internal static class LicenseValidator
{
	private static RSAsvr publicKey;

	static LicenseValidator()
	{
		SharedTableLoader.GetSharedTable().dil(SharedTableLoader.OpenResourceStream(), "e>J%VKS>/9", null);
	}

	internal static bool CheckLicense()
	{
		return (bool)SharedTableLoader.GetSharedTable().cha(SharedTableLoader.OpenResourceStream(), "Bq^9:KS>/9", null);
	}

	private static byte[] GetPrimaryBytes()
	{
		return (byte[])SharedTableLoader.GetSharedTable().cha(SharedTableLoader.OpenResourceStream(), "O.qAaKS>/9", null);
	}

	private static byte[] GetSecondaryBytes()
	{
		return (byte[])SharedTableLoader.GetSharedTable().cha(SharedTableLoader.OpenResourceStream(), "@\\SU4KS>/9", null);
	}

	internal static bool VerifyData(byte[] data)
	{
		return (bool)SharedTableLoader.GetSharedTable().cha(SharedTableLoader.OpenResourceStream(), "Z*/n;KS>/9", new object[]
        {
            data
        });
	}

	public static bool CheckFormAccess(System.Windows.Forms.Form form, IRadioLink link)
	{
		return (bool)SharedTableLoader.GetSharedTable().cha(SharedTableLoader.OpenResourceStream(), "i3A#lKS>/9", new object[]
        {
            form,
            link
        });
	}

	public static bool CheckFormPermission(System.Windows.Forms.Form form, IRadioLink link)
	{
		return (bool)SharedTableLoader.GetSharedTable().cha(SharedTableLoader.OpenResourceStream(), "k.ZS*KS>/9", new object[]
        {
            form,
            link
        });
	}

	private static bool TryGetLinkData(IRadioLink link, out byte[] data)
	{
		object[] array = new object[]
        {
            link,
            null
        };
		bool flag;
		try
		{
			flag = (bool)SharedTableLoader.GetSharedTable().cha(SharedTableLoader.OpenResourceStream(), "_n(SXKS>/9", array);
		}
		finally
		{
			// The second array slot carries the out value; reading it in finally assigns data even
			// when the call throws.
			data = (byte[])array[1];
		}
		return flag;
	}
}
