/*
 * Declares internal mail operations that take a subject, a recipient and a body, one of them also
 * taking an appendage object.
 */
using System.Windows.Controls;

namespace NavInfrastructure.Services
{
    class SendToMailService
    {
        public SendToMailService()
        {
        }
       
        public void SendMailAsBody(string subjectEmail, string toEmail, string bodyEmail)
        { 
        }

        public void SendMailAsAppendage(string subjectEmail, string toEmail, string bodyEmail, object appendage)
        {
        }
    }
}
