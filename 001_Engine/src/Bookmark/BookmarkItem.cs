/*
 * A bookmark that holds a target string and a BookmarkType. Each setter notifies the root with
 * DataChanged only when the value really changes, and Clone builds a default item, then copies the
 * base data and both fields over it.
 */
using System;

namespace Engine.Bookmark; 
public class BookmarkItem : BookmarkItemBase {
    private string target = String.Empty;
    private BookmarkType type = BookmarkType.OpenFolder;

    public virtual string Target {
        get => target;
        set {
            if( target != value ) {
                target = value;
                NotifyRoot( this, BookmarkChangedType.DataChanged );
            }
        }
    }

    public virtual BookmarkType Type {
        get => type;
        set {
            if( type != value ) {
                type = value;
                NotifyRoot( this, BookmarkChangedType.DataChanged );
            }
        }
    }

    //instance construction
    public BookmarkItem()
        : this( BookmarkType.OpenFolder, String.Empty ) { }

    public BookmarkItem( BookmarkType type )
        : this( type, String.Empty ) { }

    /// <summary>
    /// Bookmarks made without a title get the title "Bookmark".
    /// </summary>
    public BookmarkItem( BookmarkType type, string target )
        : this( type, target, "Bookmark" ) { }

    public BookmarkItem( BookmarkType type, string target, string title )
        : base( title ) {
        // The constructor sets the fields directly, so building an item sends no DataChanged
        // notification.
        this.type = type;
        this.target = target;
    }

    public override BookmarkItemBase Clone() {
        var result = new BookmarkItem();
        result.CloneDataFrom( this );
        return result;
    }

    /// <summary>
    /// The fields are copied directly, so a clone raises no notifications.
    /// </summary>
    protected override void CloneDataFrom( BookmarkItemBase copyFrom ) {
        base.CloneDataFrom( copyFrom );
        var bookmark = (BookmarkItem)copyFrom;
        target = bookmark.target;
        type = bookmark.type;
    }
}
