namespace BrisaFen.Enums
{
	/// <summary>
	/// The chosen value decides which CertId fields at offsets 4 and 8 are read.
	/// </summary>
	public enum IdChoice : uint
	{
		ID_ISSUER_AND_SERIAL = 0x0, /* Тэг пятерки */
		ID_KEYID,	/* Тэг четверки */
		ID_CERTHASH,	/* Хеш сертификата */
		ID_ALIAS	/* Псевдоним сертификата */
	}	
}
