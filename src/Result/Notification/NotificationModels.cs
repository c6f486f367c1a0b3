/*
 * Holds serializable notification settings. LoadNotificationConfigResult pairs one
 * NotificationPusherConfig with a list of NotificationChannel entries, and each channel lists its
 * own events. Both outer fields start as new empty objects, so they are non-null after
 * construction.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.Notification
{
    [Serializable]
    public class LoadNotificationConfigResult
    {
        public NotificationPusherConfig PusherConfig = new();
        public List<NotificationChannel> PusherChannels = new();
    }

    [Serializable]
    public class NotificationPusherConfig
    {
        public string Key { get; set; }
        /// <summary>
        /// Internal, so code outside this assembly cannot read or set these two endpoint values.
        /// </summary>
        internal string AuthEndpoint { get; set; }
        internal string AuthEndpointPresenceChannel { get; set; }
        public bool? Encrypted { get; set; }
        public string Cluster { get; set; }
    }


    [Serializable]
    public class NotificationChannel
    {
        public ChannelType Type { get; set; }
        public string Name { get; set; }

        public List<Event> Events { get; set; }

        public class Event
        {
            /// <summary>
            /// A public field rather than a property, unlike Name beside it.
            /// </summary>
            public LiveChannelEvent Type;
            public string Name { get; set; }
        }
    }

}
