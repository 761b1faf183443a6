// Stand-in for the obfuscator's key sequence of its string decryptor: it yields no values, so no
// key is derived.
namespace Seeds
{
	internal sealed class SeedSource : ISequence<int>
	{
		public int Seed;

		internal SeedSource(int a)
		{
		}

		public IValueProvider<int> GetEnumerator()
		{
			return new Provider();
		}

		public IValueHolder GetHolder()
		{
			return new Provider();
		}

		private sealed class Provider : IValueProvider<int>
		{
			public bool IsReady()
			{
				return false;
			}

			public int GetValue()
			{
				return 0;
			}

			object IValueHolder.GetValue()
			{
				return 0;
			}

			public void Release()
			{
			}

			public void Reset()
			{
			}
		}
	}
}
