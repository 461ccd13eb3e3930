/*
 * Adds a chapters array to NotifyDoc, nesting document, then chapters, then contents.
 */
namespace SolsaRex.Entitys
{
    class NotifyDocBusiness:NotifyDoc
    {
        //tc_notify_doc对应的业务对象
        public ChapterBusiness[] chapters;
    }
}
