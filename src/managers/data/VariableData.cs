/*
 * Turns name/value rows into a string-keyed dictionary at InitData. Exposes each known setting
 * through its own getter, which reads one fixed key and casts the float to int.
 */
namespace managers.data {
    using System.Collections.Generic;
    using static protobufdata.Param;
					 

public class VariableData {
	
	private static Dictionary<string, float> variables;

	public VariableData() {
	}
		
	public static void InitData(List<Variable> variable) {
		// Rebuilt from scratch on each call; a repeated name keeps the last value.
		variables = new Dictionary<string, float>();
		foreach (Variable v in variable) {
			variables[v.name] = v.value;
		}
	}
	
	public static int GetTongbaoMoney() {
        // Every getter here throws KeyNotFoundException if its key was missing from the rows. The
        // int cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2. PriceData divides
        // by this value.
        return (int)variables["tongbao_money"];
    }
	public static int SnumMax() {
        return (int)variables["snum_max"];
    }
	public static int SnumPoints() {
        return (int)variables["snum_points"];
    }
	public static int StockMax() {
        return (int)variables["stock_max"];
    }
	public static int CostStock() {
        return (int)variables["cost_stock"];
    }
	public static int NumStock() {
        return (int)variables["num_stock"];
    }
	public static int CostLaba() {
        return (int)variables["cost_laba"];
    }
	public static int HangInterval() {
        return (int)variables["hang_interval"];
    }
	public static int CostTime() {
        return (int)variables["cost_time"];
    }
	public static int NewbieLevel() {
        return (int)variables["newbie_level"];
    }
	public static int PubNumCost() {
        return (int)variables["pub_num_cost"];
    }
	public static int Demote() {
        return (int)variables["demote"];
	}
	public static int Chat() {
        return (int)variables["chat"];
	}
    public static int DareCdCost() {
        return (int)variables["dare_cd_cost"];
    }
    public static int DareCd() {
        return (int)variables["dare_cd"];
	}

    public static int RewardTaskCost() {
        return (int)variables["reward_task_cost"];
    }
}
}
