using System.Collections.Generic;

namespace PlayerIOClient {
    /// <summary>
    /// A room as the room list shows it.
    /// </summary>
    public class RoomInfo {
        public string Id;
        public string RoomType;
        public int OnlineUsers;
        public Dictionary<string, string> RoomData;
    }

    /// <summary>
    /// A captcha to show before a registration: its key and where its image is.
    /// </summary>
    public class SimpleGetCaptchaOutput {
        public readonly string CaptchaKey;
        public readonly string CaptchaImageUrl;

        public SimpleGetCaptchaOutput(string captchaKey, string captchaImageUrl) {
            CaptchaKey = captchaKey;
            CaptchaImageUrl = captchaImageUrl;
        }
    }
}
