/*
 * Wrapper holding a single OID string for an extended key usage entry.
 */
namespace BrisaFen.Structs
{
	public struct ExtKeyUsageStruct
	{
		public string OID;
	}
}
