/*
 * Event names for showing and closing a fight, held in static fields that can be reassigned,
 * unlike const.
 */
namespace managers.events {

    public class FightEvent {
        
        public static string FIGHT_SHOW = "FightShow";

        public static string FIGHT_CLOSE = "FightClose";
      
    }
}
