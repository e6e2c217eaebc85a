/*
 * Declares the fixed chat channels as shared static Channel instances, each with a number, label
 * and color. Other code compares channels by reference against these fields, so a new Channel with
 * the same number would not match.
 */
using framework.mvc;
using messages.up;
using managers;
using framwork.cc;
using messages.down;
using service.events;
using messages;
using com.jallevia.events;
using managers.events;
using managers.data;
using managers.constant;
using framework.service;
using framework.utils;

namespace chat.model {
public class ChatChannel {
    public ChatChannel() {
    }
    public static Channel LABA = new Channel {
        channel = 1,
        label = C.c("全服"),
        color = "#FFFF00"
    };
    public static Channel CAMP = new Channel {
        channel = 2,
        label = C.c("势力"),
        color = "#FFCC00"
    };
    public static Channel GUILD = new Channel {
        channel = 3,
        label = C.c("公会"),
        color = "#00FF00"
    };
    public static Channel PRIVATE = new Channel {
        channel = 4,
        label = C.c("私聊"),
        color = "#FF33FF"
    };
    /// <summary>
    /// SYSTEM sets no color, so its color field stays null.
    /// </summary>
    public static Channel SYSTEM = new Channel {
        channel = 5,
        label = C.c("系统"),
    };
}
}
