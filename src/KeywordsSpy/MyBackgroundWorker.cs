/*
 * A BackgroundWorker that carries a public integer field, ThreadID.
 */
namespace KeywordsSpy
{
    using System.ComponentModel;

    public class MyBackgroundWorker : BackgroundWorker
    {
        public int ThreadID;

        public MyBackgroundWorker()
        {
        }
    }
}
