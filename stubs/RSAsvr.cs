// Stand-in for the maker's RSA helper class, which is not part of this source. LicenseValidator
// only declares a field of this type and never uses it, so the stand-in is empty.
internal sealed class RSAsvr
{
}
