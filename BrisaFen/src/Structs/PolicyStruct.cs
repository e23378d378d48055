/*
 * Policy record of three strings and a uint; its field oid is lower-case, unlike the OID field in
 * other structs.
 */
namespace BrisaFen.Structs
{
	public struct PolicyStruct
	{
		public string oid;

		public string OrgName;

		public uint NotNum;

		public string Text;
	}
}
