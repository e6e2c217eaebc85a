/*
 * Dispatches slash commands typed in the chat body. Orders run only on Windows editor or Windows
 * player builds, only "cc" is recognized, and any other string does nothing.
 */
using framework.mvc;
using UnityEngine;
using System.Collections.Generic;
using managers;

namespace chat.model {
public class ChatOrderModel : Model {
    public ChatOrderModel() {
    }
    public static void Ord(string order) {
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer) {
            return;
        }
        switch (order) {
            case "cc":
                CC();
                break;
        }
    }

    static void CC() {
        List<string> sb = null;
        sb.Add("报错");
    }
}
}
