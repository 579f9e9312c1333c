// Stand-in for the Boo runtime (Boo.Lang): only the generator base classes that the game's
// decompiled Boo/UnityScript coroutines derive from, and the UnityScript.Lang namespace they name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected int _state;
		protected T _current;

		public T Current { get { return _current; } }

		object IEnumerator.Current { get { return _current; } }

		// The enumerators whose body the files do not hold end at once.
		public virtual bool MoveNext()
		{
			return false;
		}

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state)
		{
			_state = state;
			_current = default(T);
			return true;
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
		}
	}
}

namespace UnityScript.Lang
{
	// The namespace that checkline7.cs and transition.ScoreGenerators.cs import; nothing in it is called.
	public static class UnityBuiltins
	{
	}
}
