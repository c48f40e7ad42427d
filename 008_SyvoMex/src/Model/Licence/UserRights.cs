/*
 * Holds a username and a list of UserRight entries, and round-trips them through JSON. fromJson
 * deserializes into a temporary instance, then copy rebuilds the list with new UserRight objects.
 * As a result, this instance shares no entry with the temporary one. On failure the exception is
 * logged and false is returned.
 */
using SyvoMex.Interfaces;
using SyvoMex.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SyvoMex.Model.Licence
{
    public class UserRights : IJson
    {
        public String Username { get; set; }

        public List<UserRight> Rights { get; set; }

        public UserRights()
        {
            // Starts empty, so a new instance always has a non-null list.
            Rights = new List<UserRight>();
        }


        public void copy(UserRights rights)
        {
            Username = rights.Username;

            // The list is replaced rather than cleared, so a list handed out earlier through
            // Rights keeps its old entries.
            Rights = new List<UserRight>();

            // If the source list is null (for example from "Rights": null in JSON), this throws.
            // Inside fromJson that error is caught, but Username has already been replaced.
            foreach (UserRight right in rights.Rights)
            {
                Rights.Add(new UserRight
                {
                    Expiration = right.Expiration,
                    Feature = right.Feature,
                    NumberEnrolledInstances = right.NumberEnrolledInstances,
                    NumberMaximumInstances = right.NumberMaximumInstances,
                    PrivateKey = right.PrivateKey,
                    PublicKey = right.PublicKey,
                    SpecificKey = right.SpecificKey
                });
            }
        }

        /// <summary>
        /// Deserialize the rights from Json
        /// </summary>
        /// <param name="json">json to deserialize</param>
        /// <returns>true on success</returns>
        public bool fromJson(string json)
        {
            try
            {
                UserRights rights = null;
                // The JSON literal null gives null here; copy then throws, and the catch logs the
                // error and returns false.
                rights = JsonSerializer.Deserialize<UserRights>(json);

                copy(rights);

                return true;
            }
            catch (Exception ex)
            {
                LoggerHandler.getInstance().Logger.add(ex);
                return false;
            }
        }

        /// <summary>
        /// Serialize the rights in Json
        /// </summary>
        /// <returns>a json</returns>
        public string toJson()
        {
            string strJson = string.Empty;

            return JsonSerializer.Serialize(this);
        }
    }
}
