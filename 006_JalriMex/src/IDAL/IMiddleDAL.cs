/*
 * IBaseDAL plus one read-write string property, DBMain.
 */
using System;

namespace JalriMex.IDAL
{
    public interface IMiddleDAL : IBaseDAL
    {
        /// <summary>
        /// 获取或设置指定主数据库名称
        /// </summary>
        String DBMain { get; set; }
    }
}
