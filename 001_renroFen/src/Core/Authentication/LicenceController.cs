using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using SyvoMex.Error;
using SyvoMex.Log;
using SyvoMex.Model.Licence;
using SyvoMex.Tools;

namespace renroFen.Core.Authentication
{
    /// <summary>
    /// The licences loaded into the authentication service and the rights they give. A licence
    /// travels as its JSON (SyvoMex's Licence) with an RSA SHA-256 signature of that JSON by the
    /// licence issuer; only a licence whose signature verifies against the issuer's public key is
    /// stored. The stored licences are kept, with their signatures, in licences.json in the
    /// service's folder and verified again at start. Instance counts live in memory.
    /// </summary>
    public class LicenceController
    {
        private const string LICENCES_FILE_NAME = "licences.json";

        /// <summary>
        /// The issuer's public key (PEM). It is not part of this code: without it no signature
        /// verifies, every licence is refused and every right denied.
        /// </summary>
        private static readonly string ISSUER_PUBLIC_KEY_PEM = string.Empty;

        private static readonly object singletonLock = new object();
        private static LicenceController instance = null;

        private readonly object m_lock = new object();
        private readonly string m_strLicencesFile;
        private readonly List<KeyValuePair<string, string>> m_signedLicences = new List<KeyValuePair<string, string>>();
        private readonly List<Licence> m_licences = new List<Licence>();

        /// <summary>
        /// True once the licence store is read.
        /// </summary>
        public bool BLicenceControllerStatus { get; private set; }

        private LicenceController()
        {
            try
            {
                m_strLicencesFile = PrireVik.getInstance().AuthenticationServiceFileSystem.AppRoot + LICENCES_FILE_NAME;
                if (File.Exists(m_strLicencesFile))
                {
                    foreach (KeyValuePair<string, string> signed in JsonSerializer.Deserialize<List<KeyValuePair<string, string>>>(File.ReadAllText(m_strLicencesFile)))
                    {
                        if (verify(signed.Key, signed.Value))
                            add(signed.Key, signed.Value);
                    }
                }
                BLicenceControllerStatus = true;
            }
            catch (Exception e)
            {
                JalnotorAuthenticationConfiguration.getInstance().Logger.add(new LogItem(e));
            }
        }

        public static LicenceController getInstance()
        {
            lock (singletonLock)
            {
                if (instance == null)
                {
                    instance = new LicenceController();
                }
                return instance;
            }
        }

        private static bool verify(string data, string sign)
        {
            if (string.IsNullOrEmpty(ISSUER_PUBLIC_KEY_PEM) || string.IsNullOrEmpty(data) || string.IsNullOrEmpty(sign))
                return false;
            try
            {
                using (RSA rsa = RSA.Create())
                {
                    rsa.ImportFromPem(ISSUER_PUBLIC_KEY_PEM);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(data), Convert.FromBase64String(sign), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps a licence whose signature has been verified, when its JSON reads.
        /// </summary>
        private bool add(string data, string sign)
        {
            Licence licence = new Licence();
            if (!licence.fromJson(data))
                return false;
            m_signedLicences.Add(new KeyValuePair<string, string>(data, sign));
            m_licences.Add(licence);
            return true;
        }

        private void save()
        {
            File.WriteAllText(m_strLicencesFile, JsonSerializer.Serialize(m_signedLicences));
        }

        /// <summary>
        /// Stores every licence, each with the signature at its index; nothing is stored when one
        /// of them does not verify.
        /// </summary>
        public uint storeLicence(List<string> datas, List<string> signs)
        {
            lock (m_lock)
            {
                if (datas.Count == 0 || datas.Count != signs.Count)
                    return ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                for (int i = 0; i < datas.Count; i++)
                {
                    if (!verify(datas[i], signs[i]))
                        return ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                }
                for (int i = 0; i < datas.Count; i++)
                {
                    add(datas[i], signs[i]);
                }
                save();
                return ErrorServiceHandlerBase.ERR_OK;
            }
        }

        /// <summary>
        /// Removes the stored licences given, each proven by its signature.
        /// </summary>
        public uint revokeLicence(List<string> datas, List<string> signs)
        {
            lock (m_lock)
            {
                if (datas.Count == 0 || datas.Count != signs.Count)
                    return ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                for (int i = 0; i < datas.Count; i++)
                {
                    int index = m_signedLicences.FindIndex(l => l.Key == datas[i]);
                    if (index < 0 || !verify(datas[i], signs[i]))
                        return ErrorServiceHandlerClient.ERR_INVALID_LICENCE;
                }
                foreach (string data in datas)
                {
                    int index = m_signedLicences.FindIndex(l => l.Key == data);
                    m_signedLicences.RemoveAt(index);
                    m_licences.RemoveAt(index);
                }
                save();
                return ErrorServiceHandlerBase.ERR_OK;
            }
        }

        /// <summary>
        /// The user's right for the feature in a licence still valid, or null.
        /// </summary>
        private UserRight findRight(string user, string feature)
        {
            EnuFeature wanted = TranslateEnuFeature.toEnum(feature);
            foreach (Licence licence in m_licences)
            {
                if (licence.Rights == null || licence.Rights.Username != user || licence.ExpirationDate < DateTime.Now)
                    continue;
                foreach (UserRight right in licence.Rights.Rights)
                {
                    if ((right.Feature == wanted || right.Feature == EnuFeature.All) && wanted != EnuFeature.Unknown && right.Expiration > DateTime.Now)
                        return right;
                }
            }
            return null;
        }

        public bool checkUserCanUseFeature(string user, string feature)
        {
            lock (m_lock)
            {
                return findRight(user, feature) != null;
            }
        }

        /// <summary>
        /// Takes one instance of the feature while the right has one left.
        /// </summary>
        public Tuple<bool, UserRight> enrollInstance(string user, string feature)
        {
            lock (m_lock)
            {
                UserRight right = findRight(user, feature);
                if (right == null)
                    return new Tuple<bool, UserRight>(false, new UserRight { Feature = TranslateEnuFeature.toEnum(feature) });
                if (right.NumberEnrolledInstances >= right.NumberMaximumInstances)
                    return new Tuple<bool, UserRight>(false, right);
                right.NumberEnrolledInstances++;
                return new Tuple<bool, UserRight>(true, right);
            }
        }

        /// <summary>
        /// Gives back one instance of the feature.
        /// </summary>
        public Tuple<bool, UserRight> releaseInstance(string user, string feature)
        {
            lock (m_lock)
            {
                UserRight right = findRight(user, feature);
                if (right == null || right.NumberEnrolledInstances <= 0)
                    return new Tuple<bool, UserRight>(false, right ?? new UserRight { Feature = TranslateEnuFeature.toEnum(feature) });
                right.NumberEnrolledInstances--;
                return new Tuple<bool, UserRight>(true, right);
            }
        }

        public List<UserRight> getlInstanceInformations(string user)
        {
            lock (m_lock)
            {
                List<UserRight> rights = new List<UserRight>();
                foreach (Licence licence in m_licences)
                {
                    if (licence.Rights != null && licence.Rights.Username == user)
                        rights.AddRange(licence.Rights.Rights);
                }
                return rights;
            }
        }

        public int getNumberLicence()
        {
            lock (m_lock)
            {
                return m_licences.Count;
            }
        }
    }
}
