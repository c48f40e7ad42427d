/*
 * Creates one shared LoggerHandler on the first call to getInstance and returns that same instance
 * on later calls. It holds a single Logger, which the model classes use to record deserialization
 * exceptions.
 */
using System;

namespace SyvoMex.Log
{
    public class LoggerHandler
    {
        private static String PROJECT_NAME = "SyvoMex";

        private static LoggerHandler instance;
        private Logger logger = new Logger();

        public Logger Logger
        {
            get
            {
                return logger;
            }
        }

        public static LoggerHandler getInstance()
        {
            if (instance == null)
            {
                instance = new LoggerHandler();
            }

            return instance;
        }

        private LoggerHandler()
        {

        }
    }
}
