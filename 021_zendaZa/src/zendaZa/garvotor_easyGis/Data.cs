/*
 * Keeps connection and account settings as strings in a lazily created shared instance and writes
 * or reads them through a SerializationCallback. DefineSerializationData declares version 4 and
 * then picks a field layout by cb.SerializationVersion. Version 4 stores every string as Base64 of
 * its UTF-8 bytes, version 3 the same fields as plain text, and version 2 the plain fields without
 * kpw. The order of AddString calls in each branch is the stored layout, so reordering them breaks
 * compatibility with data already saved in that version.
 */
using caldero;
using System;
using System.Text;

namespace zendaZa.garvotor_easyGis
{
    public sealed class Data: SerializationInterface
    {
        public Data()
        {
        }

        // Static holder for instance
        private static Data instance = null;

        // To lock instance property
        private static readonly object padlock = new object();

        /// <summary>
        /// Returns the shared instance, but the public constructor still lets other code create
        /// separate instances with their own values.
        /// </summary>
        public static Data Instance
        {
            get
            {
                // The lock ensures that concurrent first calls create a single instance; every
                // call takes the lock, including calls made after creation.
                lock (padlock)
                {
                    if (instance == null) { instance = new Data(); }
                    return instance;
                }
            }
        }

        private string accessToken = "";
        public string AccessToken
        {
            get { return accessToken; }
            set { accessToken = value; }
        }

        private string accessUrl = "";

        public string AccessUrl
        {
            get { return accessUrl; }
            set { accessUrl = value; }
        }

        private string registerUrl = "https://sdk.easygis.ru/";

        public string RegisterUrl
        {
            get { return registerUrl; }
            set { registerUrl = value; }
        }

        private string tokenUrl = "https://user.easygis.ru/"; 

        public string TokenUrl
        {
            get { return tokenUrl; }
            set { tokenUrl = value; }
        }

        private string userName = "";

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string userToken = "";

        public string UserToken
        {
            get { return userToken; }
            set { userToken = value; }
        }

        private string userID = "";

        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        private string proxy = "";
       
        public string Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        private string port = "";

        public string Port
        {
            get { return port; }
            set { port = value; }
        }

        private string kpw = "";

        public string Kpw
        {
            get { return kpw; }
            set { kpw = value; }
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            // The branch depends on SerializationVersion as it stands after HandleVersion(4); a
            // version outside 2 to 4 matches no branch and passes no field to the callback.
            cb.HandleVersion(4);

            if (cb.SerializationVersion == 4)
            {
                // Each field is overwritten with its Base64 form before it is passed by reference,
                // so "ab" becomes "YWI=", and after this branch the object holds the encoded text
                // unless AddString replaces it.
                kpw = Convert.ToBase64String(Encoding.UTF8.GetBytes(kpw));
                cb.AddString(ref kpw);

                accessToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(accessToken));
                cb.AddString(ref accessToken);

                accessUrl = Convert.ToBase64String(Encoding.UTF8.GetBytes(accessUrl));
                cb.AddString(ref accessUrl);

                // In every layout the register and token URLs sit between accessUrl and userName.
                if (cb.SerializationVersion > 1)
                {
                    registerUrl = Convert.ToBase64String(Encoding.UTF8.GetBytes(registerUrl));
                    cb.AddString(ref registerUrl);

                    tokenUrl = Convert.ToBase64String(Encoding.UTF8.GetBytes(tokenUrl));
                    cb.AddString(ref tokenUrl);
                }

                userName = Convert.ToBase64String(Encoding.UTF8.GetBytes(userName));
                cb.AddString(ref userName);

                userToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(userToken));
                cb.AddString(ref userToken);

                userID = Convert.ToBase64String(Encoding.UTF8.GetBytes(userID));
                cb.AddString(ref userID);

                proxy = Convert.ToBase64String(Encoding.UTF8.GetBytes(proxy));
                cb.AddString(ref proxy);

                port = Convert.ToBase64String(Encoding.UTF8.GetBytes(port));
                cb.AddString(ref port);

            }
            else if (cb.SerializationVersion == 3)
            {
                // Same field order as version 4, with the values passed unencoded.
                cb.AddString(ref kpw);
                    
                cb.AddString(ref accessToken);
                 
                cb.AddString(ref accessUrl);

                if (cb.SerializationVersion > 1)
                {
                    cb.AddString(ref registerUrl);

                    cb.AddString(ref tokenUrl);
                }

                cb.AddString(ref userName);
                    
                cb.AddString(ref userToken);

                cb.AddString(ref userID);

                cb.AddString(ref proxy);
                cb.AddString(ref port);
            }
            else if (cb.SerializationVersion == 2)
            {
                // The version 2 layout starts at accessToken and never passes kpw to the callback.
                cb.AddString(ref accessToken);

                cb.AddString(ref accessUrl);

                if (cb.SerializationVersion > 1)
                {
                    cb.AddString(ref registerUrl);

                    cb.AddString(ref tokenUrl);
                }

                cb.AddString(ref userName);
                    
                cb.AddString(ref userToken);

                cb.AddString(ref userID);

                cb.AddString(ref proxy);
                cb.AddString(ref port);
            }
        }        
    }
}
