using UnityEngine;
using Xunit;

// PlayerPrefs and Time are static, as in the engine: one test at a time, each from a cleared store.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class ClearedStore
{
	protected ClearedStore()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
	}
}
