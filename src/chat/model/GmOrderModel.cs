/*
 * Turns an @-prefixed chat line into a Gm request and sends it through conn.
 */
using framework.mvc;
using UnityEngine;
using messages.up;
using messages;

namespace chat.model {
public class GmOrderModel : Model {
    public GmOrderModel() {
    }
    /// <summary>
    /// The format is func#key:value#..., with keys num, id, name, arg1 and arg2. For example,
    /// additem#id:5#num:3 gives func additem, id 5 and num 3. Parts without exactly one colon, or
    /// with an unknown key, are skipped. int.Parse throws on a non-numeric num, id or arg1.
    /// </summary>
    public void Gm(string order) {
        string[] ary = order.Split('#');
        Gm send = new Gm();
        send.func = ary[0];
        for (int i = 1; i < ary.Length; i++) {
            string one = ary[i];
            string[] arg = one.Split(':');
            if (arg.Length != 2) {
                continue;
            }
            switch (arg[0]) {
                case "num":
                    send.num = int.Parse(arg[1]);
                break;
                case "id":
                    send.id = int.Parse(arg[1]);
                break;
                case "name":
                    send.name = arg[1];
                break;
                case "arg1":
                    send.arg1 = int.Parse(arg[1]);
                break;
                case "arg2":
                    send.arg2 = arg[1];
                break;
            }
        }
        // num defaults to 1 when it is absent or given as 0.
        if (send.num == 0) {
            send.num = 1;
        }
        conn.Send(CMD.Gm, send);
    }
}
}
