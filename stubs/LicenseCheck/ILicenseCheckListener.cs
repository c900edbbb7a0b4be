// Stand-in for the licence-check plug-in: only the listener interface that CheckLicense implements.
// No check is run and nothing here can pass one.
public interface ILicenseCheckListener
{
	void LicenseCheckedAsInvalid();
	void LicenseCheckedAsValid();
}
