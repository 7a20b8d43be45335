// Stand-in for PlayMaker's global variables, which can't be had here, written from the scripts' calls
// alone: one int a name, so that every call with a name gives the same variable; a name never set
// reads 0. The host sets and reads them the same way, and starts afresh with a new Instance.
using System.Collections.Generic;

public class PlayMakerGlobals {
	public static PlayMakerGlobals Instance = new PlayMakerGlobals();

	public readonly FsmVariables Variables = new FsmVariables();
}

public class FsmVariables {
	readonly Dictionary<string, FsmInt> ints = new Dictionary<string, FsmInt>();

	public FsmInt GetFsmInt(string name) {
		FsmInt variable;
		if (!ints.TryGetValue(name, out variable)) {
			variable = new FsmInt();
			ints[name] = variable;
		}
		return variable;
	}
}

public class FsmInt {
	public int Value;
}
