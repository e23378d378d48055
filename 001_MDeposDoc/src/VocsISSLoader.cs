using System;

namespace MDeposDoc
{
    public class VocsISSLoader
    {
        public void Load(MDeposVocs voc, string url, Action<bool, string> onComplete, Func<(string user, string password, bool cancel)> askCredentials)
        {
            throw new NotImplementedException("issue 7: dictionaries from the ISS server");
        }
    }
}
