/*
 * Carries a BaseResult inside the exception, so a catcher can read its success flag, level,
 * messages and data as well as the exception text. Each constructor fills that result, and Message
 * reads back its first message.
 */
using System;
using System.Diagnostics;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 业务处理过程中系统异常信息。
    /// </summary>
	[DebuggerDisplay("Level = {Result.Level}, Message = {Message}")]
    public class JalriMexException : Exception
    {
        /// <summary>
        /// Created with the exception so the constructors can add to its Message list. The
        /// BaseResult overload replaces this instance with the caller's object.
        /// </summary>
        private BaseResult _Result = new BaseResult();

        /// <summary>
        /// Only this overload sets Level to Error. The string overloads use Warning unless a level
        /// is passed in.
        /// </summary>
        public JalriMexException() : base()
        {
            _Result.Message.Add(this.Message);
            _Result.Success = false;
            _Result.Level = Enums.ErrorLevel.Error;
            _Result.Data = null;
        }

        public JalriMexException(string message) : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Enums.ErrorLevel.Warning;
            _Result.Data = null;
        }

        public JalriMexException(string message, object data) : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = Enums.ErrorLevel.Warning;
            _Result.Data = data;
        }

        /// <summary>
        /// The base exception text is br's first message, or 未知错误! when br has no messages. br is
        /// kept as given, including its Success and Level.
        /// </summary>
        public JalriMexException(BaseResult br) : base(br.Message.Count > 0 ? br.Message[0].ToString() : "未知错误!")
        {
            _Result = br;
        }

        public JalriMexException(string message, Enums.ErrorLevel level) : base(message)
        {
            _Result.Message.Add(message);
            _Result.Success = false;
            _Result.Level = level;
            _Result.Data = null;
        }

        /// <summary>
        /// Returns the first entry of the result's Message list. Messages appended later do not
        /// change it, and base.Message is used only when the list is empty.
        /// </summary>
        public override string Message
        {
            get
            {
                if (_Result.Message.Count > 0)
                {
                    return _Result.Message[0].ToString();
                }
                else
                {
                    return base.Message;
                }
            }
        }

        /// <summary>
        /// Returns the same instance the exception holds, not a copy.
        /// </summary>
        public BaseResult Result
        {
            get
            {
                return _Result;
            }
        }
    }
}
