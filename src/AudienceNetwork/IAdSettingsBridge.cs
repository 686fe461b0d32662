/*
 * Internal bridge contract for registering a test device and setting a URL prefix.
 */
#define PLATFORM_ANDROID
using UnityEngine;

namespace AudienceNetwork {
    internal interface IAdSettingsBridge {
        void addTestDevice(string deviceID);
        void setUrlPrefix(string urlPrefix);
    }
}
