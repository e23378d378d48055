/*
 * Collects recipients and attachment paths in two lists, then `SendMailPopup` copies them into
 * unmanaged arrays and calls `MAPISendMail` with the dialog flag. That call opens a new-message
 * window in the user's mail client. Nothing in the class clears the lists, so each call sends to
 * every recipient and file added so far on that instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MDeposDoc
{
    /// <summary>
    /// Письмо через почтовый клиент (Simple MAPI, MAPI32.DLL): получатели, вложения и окно
    /// нового сообщения.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// These flag and result values are passed to or compared with `MAPISendMail` and must keep
        /// their Simple MAPI values.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;
        private const int SUCCESS_SUCCESS = 0;
        /// <summary>
        /// A user cancelling the compose window returns this code, which `SendMailPopup` does not
        /// treat as a failure.
        /// </summary>
        private const int MAPI_USER_ABORT = 1;

        private readonly List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
        private readonly List<string> attachments = new List<string>();

        public void AddRecipientTo(string email)
        {
            // The `SMTP:` prefix marks the address as an internet address, while `name` shows the
            // bare email.
            recipients.Add(new MapiRecipDesc { recipClass = MAPI_TO, name = email, address = "SMTP:" + email });
        }

        public void AddAttachment(string fileName)
        {
            attachments.Add(fileName);
        }

        /// <summary>
        /// Opens the mail client's new message window with the subject, body, recipients and
        /// attachments, for the user to send. A cancel by the user is not an error.
        /// </summary>
        public void SendMailPopup(string subject, string body, IntPtr hwnd)
        {
            var message = new MapiMessage { subject = subject, noteText = body };
            var recipSize = Marshal.SizeOf(typeof(MapiRecipDesc));
            var fileSize = Marshal.SizeOf(typeof(MapiFileDesc));
            // `Math.Max(..., 1)` keeps each allocation non-zero: with 0 recipients one element's
            // size is still allocated, but `recipCount` stays 0 so the client reads none of it.
            message.recips = Marshal.AllocHGlobal(recipSize * Math.Max(recipients.Count, 1));
            message.files = Marshal.AllocHGlobal(fileSize * Math.Max(attachments.Count, 1));
            try
            {
                for (var i = 0; i < recipients.Count; i++)
                    Marshal.StructureToPtr(recipients[i], message.recips + i * recipSize, false);
                // Each count is set only after its loop finishes, so the finally block destroys
                // only elements that were written.
                message.recipCount = recipients.Count;
                for (var i = 0; i < attachments.Count; i++)
                {
                    // Position -1 asks MAPI not to place the attachment inside the body text.
                    // `name` is the file name without folders.
                    var file = new MapiFileDesc { position = -1, path = attachments[i], name = System.IO.Path.GetFileName(attachments[i]) };
                    Marshal.StructureToPtr(file, message.files + i * fileSize, false);
                }
                message.fileCount = attachments.Count;

                // No session is passed, and `hwnd` becomes the parent of the compose window.
                var res = MAPISendMail(IntPtr.Zero, hwnd, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                if (res != SUCCESS_SUCCESS && res != MAPI_USER_ABORT)
                    throw new Exception($"Почтовый клиент не открыл письмо (ошибка MAPI {res})");
            }
            finally
            {
                // `DestroyStructure` frees the ANSI strings that `StructureToPtr` allocated for
                // each element. It must run before the blocks themselves are freed.
                for (var i = 0; i < message.recipCount; i++)
                    Marshal.DestroyStructure(message.recips + i * recipSize, typeof(MapiRecipDesc));
                for (var i = 0; i < message.fileCount; i++)
                    Marshal.DestroyStructure(message.files + i * fileSize, typeof(MapiFileDesc));
                Marshal.FreeHGlobal(message.recips);
                Marshal.FreeHGlobal(message.files);
            }
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, MapiMessage message, int flags, int reserved);

        /// <summary>
        /// Declared as a class so it is marshalled by reference. Field order and types must match
        /// the native MAPI layout exactly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr fileType;
        }
    }
}
