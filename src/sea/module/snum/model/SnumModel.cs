using framework.mvc;
using messages;

namespace sea.module.snum.model {
    public class SnumModel : Model {
        /// <summary>
        /// Sent, not fetched: the reply comes as the ExAddSnum push, which PlayerProxy checks and
        /// applies to the player's snum, free count, price and gold.
        /// </summary>
        public void ExAddSnum() {
            conn.Send(CMD.ExAddSnum, new messages.up.ExAddSnum());
        }
    }
}
