/*
 * Test case whose run does nothing beyond the TestBase run.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnitTest
{
    public class TestShader : TestBase
    {
        public TestShader()
        {
        }

		public override void run()
		{
			base.run();
		}
	}
}
