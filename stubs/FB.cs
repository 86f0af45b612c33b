// Stand-in for the Facebook SDK: logged out until a caller sets it.
public static class FB {
	public static bool IsLoggedIn;
}
