/*
 * Turns a VCERT_Error code into an exception whose Message text comes from a lookup table built in
 * the constructor. The constructor that takes a code chains to the parameterless one, which fills
 * the table, and then stores the code in the public Error field. Message reads Error each time it
 * is accessed, so assigning Error after construction changes the text. A code missing from the
 * table falls back to a generic format instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace BrisaFen
{
    public class ElroroException : Exception
    {
        /// <summary>
        /// Public and writable; Message is derived from it on every read, and the parameterless
        /// constructor leaves it at the enum's default value.
        /// </summary>
        public VCERT_Error Error;

        /// <summary>
        /// Replaces the base text entirely, since no message string is ever passed to Exception, so
        /// this table is the only source of text. Example: Error = CERT_EXPIRED gives "Certificate
        /// expired".
        /// </summary>
        public override string Message
        {
            get
            {
                string message = "";
                if (messages.TryGetValue(Error, out message))
                    return message;
                // For a code absent from the table, string.Format renders the enum by name when
                // that value is defined and as its number otherwise, e.g. "Unknown error: 999".
                return string.Format("Unknown error: {0}", Error);
            }
        }

        /// <summary>
        /// Built per instance, so every exception allocates and fills its own copy of the table.
        /// </summary>
        Dictionary<VCERT_Error, string> messages = new Dictionary<VCERT_Error,string>();
        /// <summary>
        /// Chaining to this() fills the table first and only then sets Error, so Message works as
        /// soon as the object exists.
        /// </summary>
        public ElroroException(VCERT_Error error) : this()
        {
            Error = error;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each code may be listed
        /// only once; two enum names that share one numeric value also count as a repeat and would
        /// make every construction throw.
        /// </summary>
        public ElroroException() {
            messages.Add(VCERT_Error.GENERIC,"Elroro error: VCERT_E_GENERIC");
            messages.Add(VCERT_Error.INVALID_PARAMETER, "Invalid parameter");
            messages.Add(VCERT_Error.INVALID_CONTEXT, "Invalid crypt context");
            messages.Add(VCERT_Error.OPERATION_NOT_SUPPORTED, "Operation not supported");
            messages.Add(VCERT_Error.INVALID_FLAG, "Invalid flag");
	        messages.Add(VCERT_Error.NO_MEMORY, "No memory");
            messages.Add(VCERT_Error.HASH, "Hash error");
	        messages.Add(VCERT_Error.CERT_USAGE, "Wrong certificate usage");
            messages.Add(VCERT_Error.CERT_FIND_PRIVATE_KEY, "Cannot find private key in certificate");
            messages.Add(VCERT_Error.PKCS7_SET_TYPE, "Cannot set PKCS#7 type");
            messages.Add(VCERT_Error.PKCS7_ADD_SIGNATURE, "Cannot add signature to PKCS#7");
            messages.Add(VCERT_Error.PKCS7_ADD_CERTIFICATE, "Cannot add certificate to PKCS#7");
            messages.Add(VCERT_Error.PKCS7_CONTENT_NEW, "Cannot create new content of PKCS#7");
            // This text is in Russian with embedded \n breaks. It reports that a DER-encoded
            // PKCS#7 message could not be decoded because it is damaged or resources ran out;
            // callers that show Message on a single line will see the breaks.
            messages.Add(VCERT_Error.PKCS7_D2I, "Ошибка раскодирования сообщения из DER-кодировки в PKCS#7 формате\nиз-за его повреждения или нехватки ресурсов");
            messages.Add(VCERT_Error.PKCS7_I2D, "ASN.1 coding of PKCS#7 error");
            // Russian, multi-line: the private key type does not match the required one, or the
            // key's algorithm identifier is wrong or unrecognized.
            messages.Add(VCERT_Error.PKEY_NOT_GOST, "Тип закрытого ключа СКЗИ не соответствует требуемому или у\nзакрытого ключа неверный или нераспознанный идентификатор\nалгоритма");
            messages.Add(VCERT_Error.SIGN, "Sign error");
            messages.Add(VCERT_Error.VERIFY_POLICY, "Error adding policy to verify");
            messages.Add(VCERT_Error.VERIFY_EXTKEYUSAGE, "Error adding ext keyusage to verify");
            messages.Add(VCERT_Error.PKCS7_READ, "ASN.1 error - not PKCS#7");
            messages.Add(VCERT_Error.VERIFY, "Sign verify error");
            messages.Add(VCERT_Error.VERIFY_FORMAT, "Message not signed or damaged");
            messages.Add(VCERT_Error.DELETE_SIGN, "Error deleting sign");
            messages.Add(VCERT_Error.PKCS7_SET_CIPHER, "Error PKCS#7 set cipher");
            messages.Add(VCERT_Error.PKCS7_SET_CIPHER_INFO, "Error PKCS#7 set cipher info (sender)");
            messages.Add(VCERT_Error.PKCS7_ADD_RECIPIENT, "Error PKCS#7 add recpient");
            messages.Add(VCERT_Error.PKCS7_ENCRYPT, "Error PKCS#7 encrypt");
            messages.Add(VCERT_Error.ENCRYPT, "Error encrypt");
            messages.Add(VCERT_Error.PKCS7_WRONG_TYPE, "Wrong PKCS#7 type");
            messages.Add(VCERT_Error.EVP_GET_CIPHER, "Decrypt method unsupported");
            messages.Add(VCERT_Error.DECRYPT_NO_RECIPIENTS, "No decrypt recipients found");
            messages.Add(VCERT_Error.DECRYPT_NO_SENDER, "No decrypt sender cert found");
            messages.Add(VCERT_Error.DECRYPT_NO_RECIPIENT, "No decrypt recipient cert found");
            messages.Add(VCERT_Error.PKCS7_DECRYPT, "Error PKCS#7 decrypt");
            messages.Add(VCERT_Error.DECRYPT, "Decrypt error");
            messages.Add(VCERT_Error.RANDOM, "Random generation error");
            messages.Add(VCERT_Error.OPEN_CONFIG, "Config open error");
            messages.Add(VCERT_Error.READ_CONFIG, "Config parsing error");
            messages.Add(VCERT_Error.NO_DEFAULT_CONFIG, "Default profile not defined in config");
            messages.Add(VCERT_Error.OPEN_PSE, "Open PSE error");
	        messages.Add(VCERT_Error.OPEN_LOCALSTORE, "Open Local Store error");
            messages.Add(VCERT_Error.VERIFY_STORE_USAGE, "Store usage verify error");
            messages.Add(VCERT_Error.VERIFY_STORE, "Verify PSE integrity error");
            // Entries of the form "Elroro error: VCERT_E_..." carry the prefixed code name instead
            // of a description, so the text still identifies the exact code.
            messages.Add(VCERT_Error.OPEN_LDAPSTORE, "Elroro error: VCERT_E_OPEN_LDAPSTORE");
            messages.Add(VCERT_Error.NO_STREAM_DATA, "Elroro error: VCERT_E_NO_STREAM_DATA");
            messages.Add(VCERT_Error.BAD_STREAM_EOC, "Elroro error: VCERT_E_BAD_STREAM_EOC");
            // Verification outcomes for certificates and CRLs follow; several of these texts are
            // close or equal, so callers should branch on Error rather than on the strings.
            messages.Add(VCERT_Error.VERIFY_CERT, "Verify certificate error");
            messages.Add(VCERT_Error.CERT_MISSING, "Certificate not found");
            messages.Add(VCERT_Error.CERT_EXPIRED, "Certificate expired");
            messages.Add(VCERT_Error.CERT_DAMAGED, "Certificate damaged");
            messages.Add(VCERT_Error.CERT_BROKEN_CONSTRAINT, "Elroro error: VCERT_E_CERT_BROKEN_CONSTRAINT");
            messages.Add(VCERT_Error.CERT_REVOKED, "Certificate revoked");
            messages.Add(VCERT_Error.CERT_UNTRUSTED, "Certificate untrusted");
            messages.Add(VCERT_Error.CRL_MISSING, "CRL missing");
            messages.Add(VCERT_Error.CRL_EXPIRED, "CRL expired");
            messages.Add(VCERT_Error.CRL_DAMAGED, "CRL damaged");
            messages.Add(VCERT_Error.CERT_BROKEN_HIERARCHY, "Elroro error: VCERT_E_CERT_BROKEN_HIERARCHY");
            messages.Add(VCERT_Error.CHAIN_ERROR, "Verification chain build error");
            messages.Add(VCERT_Error.TOO_MUCH_CERT, "Too much objects in verification chain");
            messages.Add(VCERT_Error.INVALID_USAGE, "Invalid certificate usage");
            messages.Add(VCERT_Error.INVALID_SIGNATURE, "Invalid signature");
            messages.Add(VCERT_Error.OPENKEY_NOT_FOUND, "Open key not found");
            messages.Add(VCERT_Error.SELFCHECK, "Selfcheck error");
            messages.Add(VCERT_Error.UPDATECRL, "Update CRL error");
            // Has the same text as CERT_MISSING, so Message alone cannot tell the two codes apart;
            // compare Error instead.
            messages.Add(VCERT_Error.CERT_NOT_FOUND, "Certificate not found");
            messages.Add(VCERT_Error.CERT_NOT_YET_VALID, "Elroro error: VCERT_E_CERT_NOT_YET_VALID");
            messages.Add(VCERT_Error.REQ_NOT_FOUND, "Elroro error: VCERT_E_REQ_NOT_FOUND");
            // Russian, four lines: a block-encrypted PKCS#7 message was passed to the streaming
            // decryption functions, or the message names an unrecognized algorithm.
            messages.Add(VCERT_Error.PKCS7_WRONG_ALGORITHM, "Была произведена попытка расшифрования данных в формате PKCS#7,\nзашифрованных блоком, с помощью потоковых функций расшифрования,\nили зашифрованное сообщение содержит нераспознанный идентификатор\nалгоритма");
            messages.Add(VCERT_Error.KEY_EXPIRED, "Elroro error: VCERT_E_KEY_EXPIRED");
            messages.Add(VCERT_Error.KEY_NOT_YET_VALID, "Elroro error: VCERT_E_KEY_NOT_YET_VALID");
            messages.Add(VCERT_Error.CRL_NOT_YET_VALID, "Elroro error: VCERT_E_CRL_NOT_YET_VALID");
            // Initialization failures for the provider, signing and encryption subsystems.
            messages.Add(VCERT_Error.INIT_CSP, "CSP initialization error");
            messages.Add(VCERT_Error.SIGN_INIT, "Init GOST sign");
            messages.Add(VCERT_Error.CRYPTO_INIT, "Init GOST crypto");
            messages.Add(VCERT_Error.OPEN_PROFILES_KEY, "Profiles key open error");
            messages.Add(VCERT_Error.FIND_SESSION, "Cryptoserver session not found");
            messages.Add(VCERT_Error.SIGNLEN, "Signature length is wrong");
            messages.Add(VCERT_Error.DECRYPT_FORMAT, "Message is not encrypted or damaged");
            messages.Add(VCERT_Error.ADD_OBJECT, "Add object to store error");
            messages.Add(VCERT_Error.TOO_MANY_CERTS_FOUND, "Too many certificates found");
            // USER_CANCEL has a plain message, so a cancelled operation still produces an
            // exception with readable text.
            messages.Add(VCERT_Error.USER_CANCEL, "Operation cancelled by user");
            // File I/O codes; FILE_MAPPING covers memory-mapping a file, which is separate from
            // READ_FILE.
            messages.Add(VCERT_Error.OPEN_INFILE, "Open input file error");
            messages.Add(VCERT_Error.OPEN_OUTFILE, "Open output file error");
            messages.Add(VCERT_Error.READ_FILE, "Read file error");
            messages.Add(VCERT_Error.WRITE_FILE, "Write file error");
            messages.Add(VCERT_Error.FILE_LENGTH, "Wrong file length");
            messages.Add(VCERT_Error.FILE_MAPPING, "File memory-mapping error");
            messages.Add(VCERT_Error.DELETE_OBJECT, "Elroro error: VCERT_E_DELETE_OBJECT");
            messages.Add(VCERT_Error.INSUFFICIENT_SIGNS, "Elroro error: VCERT_E_INSUFFICIENT_SIGNS");
            messages.Add(VCERT_Error.VERIFY_CRL, "Elroro error: VCERT_E_VERIFY_CRL");
            messages.Add(VCERT_Error.GET_PUBKEY, "Elroro error: VCERT_E_GET_PUBKEY");
            messages.Add(VCERT_Error.REQ_NEW, "Elroro error: VCERT_E_REQ_NEW");
            messages.Add(VCERT_Error.REQ_SIGN, "Elroro error: VCERT_E_REQ_SIGN");
            messages.Add(VCERT_Error.MAKE_REVREQ, "Elroro error: VCERT_E_MAKE_REVREQ");
            messages.Add(VCERT_Error.SIGN_REVREQ, "Elroro error: VCERT_E_SIGN_REVREQ");
            messages.Add(VCERT_Error.LOAD_PRIVATE_KEY, "Elroro error: VCERT_E_LOAD_PRIVATE_KEY");
            messages.Add(VCERT_Error.ADD_SIGNER, "Elroro error: VCERT_E_ADD_SIGNER");
            messages.Add(VCERT_Error.PKCS7_DATA_INIT, "Elroro error: VCERT_E_PKCS7_DATA_INIT");
            messages.Add(VCERT_Error.BIO_WRITE, "Elroro error: VCERT_E_BIO_WRITE");
            messages.Add(VCERT_Error.OPEN_IDP, "Elroro error: VCERT_E_OPEN_IDP");
            messages.Add(VCERT_Error.READ_IDP, "Elroro error: VCERT_E_READ_IDP");
            messages.Add(VCERT_Error.SESSIONCORRUPTED, "Elroro error: VCERT_E_SESSIONCORRUPTED");
            messages.Add(VCERT_Error.MAC, "Elroro error: VCERT_E_MAC");
            messages.Add(VCERT_Error.CRYPT, "Elroro error: VCERT_E_CRYPT");
            messages.Add(VCERT_Error.SPOOFING, "Elroro error: VCERT_E_SPOOFING");
            messages.Add(VCERT_Error.CERTDONOTMATCH, "Elroro error: VCERT_E_CERTDONOTMATCH");
            messages.Add(VCERT_Error.XMLINIT, "Elroro error: VCERT_E_XMLINIT");
            messages.Add(VCERT_Error.INVALID_CREDENTIALS, "Elroro error: VCERT_E_INVALID_CREDENTIALS");
            messages.Add(VCERT_Error.ACCESS_DENIED, "Elroro error: VCERT_E_ACCESS_DENIED");
            messages.Add(VCERT_Error.SESSION_BLOCKED, "Elroro error: VCERT_E_SESSION_BLOCKED");
            messages.Add(VCERT_Error.CLIENT_INFO, "Elroro error: VCERT_E_CLIENT_INFO");
            messages.Add(VCERT_Error.UNSECURE_CREDENTIALS, "Elroro error: VCERT_E_UNSECURE_CREDENTIALS");
            messages.Add(VCERT_Error.RESIGN_PROHIBIT, "Elroro error: VCERT_E_RESIGN_PROHIBIT");
            // Time-stamp protocol (TSP) codes, all using the code-name text.
            messages.Add(VCERT_Error.TSP_HASH_LENGTH, "Elroro error: VCERT_E_TSP_HASH_LENGTH");
            messages.Add(VCERT_Error.TSP_HASH_ALGORITHM, "Elroro error: VCERT_E_TSP_HASH_ALGORITHM");
            messages.Add(VCERT_Error.TSP_CERT_PURPOSE, "Elroro error: VCERT_E_TSP_CERT_PURPOSE");
            messages.Add(VCERT_Error.TSP_SIGN_FAILED, "Elroro error: VCERT_E_TSP_SIGN_FAILED");
            messages.Add(VCERT_Error.TSP_NO_DIGEST, "Elroro error: VCERT_E_TSP_NO_DIGEST");
            messages.Add(VCERT_Error.TSP_INVALID_SIGNER_NUM, "Elroro error: VCERT_E_TSP_INVALID_SIGNER_NUM");
            messages.Add(VCERT_Error.TSP_NO_TST_INFO, "Elroro error: VCERT_E_TSP_NO_TST_INFO");
            messages.Add(VCERT_Error.TSP_RESP_D2I, "Elroro error: VCERT_E_TSP_RESP_D2I");
            messages.Add(VCERT_Error.TSP_RESP_NOT_ISSUED, "Elroro error: VCERT_E_TSP_RESP_NOT_ISSUED");
            messages.Add(VCERT_Error.TSP_DIGEST_MISMATCH, "Elroro error: VCERT_E_TSP_DIGEST_MISMATCH");	
            // OCSP response codes, likewise using the code-name text.
            messages.Add(VCERT_Error.OCSP_CERT_PURPOSE, "Elroro error: VCERT_E_OCSP_CERT_PURPOSE");
            messages.Add(VCERT_Error.OCSP_SIGN_FAILED, "Elroro error: VCERT_E_OCSP_SIGN_FAILED");
            messages.Add(VCERT_Error.OCSP_RESP_D2I, "Elroro error: VCERT_E_OCSP_RESP_D2I");
            messages.Add(VCERT_Error.OCSP_RESP_NOT_ISSUED, "Elroro error: VCERT_E_OCSP_RESP_NOT_ISSUED");
            messages.Add(VCERT_Error.OCSP_NOT_BASICRESP, "Elroro error: VCERT_E_OCSP_NOT_BASICRESP");
            messages.Add(VCERT_Error.OCSP_CERTID_MISMATCH, "Elroro error: VCERT_E_OCSP_CERTID_MISMATCH");
            messages.Add(VCERT_Error.OCSP_ISSUER_MISMATCH, "Elroro error: VCERT_E_OCSP_ISSUER_MISMATCH");
  
        }
    }
}
