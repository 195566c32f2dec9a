/* The console's own helpers that the pages call. */
var lannedor = {
    alert: function (message, ok, callback) {
        window.alert(message);
        if (callback) {
            callback();
        }
    },
    confirm: function (title, text, callback) {
        callback(window.confirm(title + "\n" + text));
    }
};

/* Paging state; getHtml() writes the page links as a[data-index]. */
function Pagination() {
    this.pageIndex = 1;
    this.pageSize = 20;
    this.recordCount = 0;
}

Pagination.prototype = {
    setPageIndex: function (pageIndex) { this.pageIndex = parseInt(pageIndex, 10) || 1; },
    getPageIndex: function () { return this.pageIndex; },
    setPageSize: function (pageSize) { this.pageSize = pageSize; },
    getPageSize: function () { return this.pageSize; },
    setRecordCount: function (recordCount) { this.recordCount = recordCount; },
    getHtml: function () {
        var pageCount = Math.max(1, Math.ceil(this.recordCount / this.pageSize)), html = ["<ul class='pagination'>"];
        for (var i = 1; i <= pageCount; i++) {
            html.push(i === this.pageIndex ? "<li class='active'><span>" + i + "</span></li>"
                : "<li><a href='javascript:;' data-index='" + i + "'>" + i + "</a></li>");
        }
        html.push("</ul>");
        return html.join("");
    }
};

/* $(el).Pager({pageSize, onChange}), then Pager("getPageIndex"), Pager("getPageSize"), Pager("setTotalCount", n). */
$.fn.Pager = function (option, value) {
    var pagination = this.data("pagination");
    if (typeof option === "object") {
        pagination = new Pagination();
        pagination.setPageSize(option.pageSize);
        this.data("pagination", pagination).on("click", "a[data-index]", function () {
            pagination.setPageIndex($(this).attr("data-index"));
            option.onChange(pagination.getPageIndex(), pagination.getPageSize());
        });
        return this;
    }
    if (option === "getPageIndex") {
        return pagination.getPageIndex();
    }
    if (option === "getPageSize") {
        return pagination.getPageSize();
    }
    pagination.setRecordCount(value);
    return this.html(pagination.getHtml());
};

/* GwStrategy.aspx: edit, delete one or the checked rows ('all'), check all rows. */
function disEdit(id) {
    location.href = "GwStrategyUpdate.aspx?action=edit&StrategyId=" + id;
}

function disDel(id) {
    var action = "del";
    if (id === "all") {
        action = "delSelect";
        id = $("input[name=checkbox]:checked").map(function () { return this.value; }).get().join(",");
        if (!id) {
            lannedor.alert("请选择要删除的策略");
            return;
        }
    }
    lannedor.confirm("确认删除?", "删除后将无法恢复", function (b) {
        if (b) {
            location.href = "GwStrategyUpdate.aspx?action=" + action + "&StrategyId=" + id;
        }
    });
}

function checkAll(allName, name) {
    $("input[name=" + name + "]").prop("checked", $("input[name=" + allName + "]").prop("checked"));
}
