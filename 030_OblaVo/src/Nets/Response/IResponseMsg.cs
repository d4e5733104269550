/*
 * Declares a response that exposes an HTTP status code and a message string.
 */
using System.Net;

namespace OblaVo.Nets.Response
{
    ///  消息回传也分请求响应响应问题,方便以后进行代理分卷响应
    ///  第一字节  可以判别出 消息处理后结果
    public interface IResponseMsg
    {
        HttpStatusCode getStatusCode();

        string getMessage();
    }
}
